-- The client's database: every table and column the program reads or writes.
CREATE TABLE StartLib (ID TEXT PRIMARY KEY, FileListName TEXT, AutoLookLock TEXT, StartFtpName TEXT DEFAULT '', FILEdir TEXT DEFAULT '');
INSERT INTO StartLib (ID, FileListName, AutoLookLock) VALUES ('belvenix', 'prn;prt;plt', '0');
CREATE TABLE FtpLIB (fid TEXT PRIMARY KEY, fname TEXT, furl TEXT, fuser TEXT, fpass TEXT, testFILE TEXT);
CREATE TABLE FtpDirLib (ftpName TEXT, DirName TEXT, look INTEGER DEFAULT 0);
CREATE TABLE PrinterLib (ID TEXT PRIMARY KEY, Port TEXT, Name TEXT, PageSize TEXT, pagetype TEXT);
CREATE TABLE LocaDirLib (dirName TEXT PRIMARY KEY, dirpath TEXT, printport TEXT, ftpDirname TEXT, FtpName TEXT, AutoAddInFileList INTEGER DEFAULT 0);
CREATE TABLE FileLIB (fid TEXT PRIMARY KEY, fname TEXT, ftype TEXT, flong INTEGER DEFAULT 0, fsize TEXT, fport TEXT, fuser TEXT,
  downok INTEGER DEFAULT 0, updateok INTEGER DEFAULT 0, printok INTEGER DEFAULT 0, locadelok INTEGER DEFAULT 0, ftpdelok INTEGER DEFAULT 0,
  fdir TEXT, ldir TEXT, FILE TEXT, fdate DATETIME, page INTEGER DEFAULT 0, mete INTEGER DEFAULT 0);
