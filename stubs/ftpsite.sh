#!/usr/bin/env bash
# Stand-in for the print site: the real one is an FTP server that another program of this
# product runs. This lays out the served folder with what the client reads, then serves it
# with Debian's pyftpdlib on 127.0.0.1.
#   usage: stubs/ftpsite.sh ROOT PORT SITE SITEUSER SITEPASS USER USERPASS
# ROOT/Users/USER.` holds USER's password (what the login checks), ROOT/SITE.belvenix is the
# site test file, and PrinterPrn, PrinterPrt, PrinterPlt are the upload folders. The real site
# ignores the case of names and the client upper-cases the folder names it lists, so each
# folder answers to its upper-case name too.
set -eu
root=$1 port=$2 site=$3 siteuser=$4 sitepass=$5 user=$6 userpass=$7
mkdir -p "$root/Users"
printf '%s' "$userpass" > "$root/Users/$user.\`"
printf 'PrinterPrn`PrinterPrt`PrinterPlt' > "$root/$site.belvenix"
for d in PrinterPrn PrinterPrt PrinterPlt; do
  mkdir -p "$root/$d"
  [ -e "$root/${d^^}" ] || ln -s "$d" "$root/${d^^}"
done
exec /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$port" -w -d "$root" -u "$siteuser" -P "$sitepass"
