#!/bin/sh
# start-printer.sh: stand-in for a printer. Mono prints (and previews) only when a printer is
# installed, and there is none here: this starts CUPS (Debian's cups) and adds the cups-pdf printer
# "PDF" (printer-driver-cups-pdf) as the default printer when `lpstat -v` shows no printer.
# A printed page lands as a PDF file in ~/PDF of the user who prints (Out in
# /etc/cups/cups-pdf.conf; /var/spool/cups-pdf/ANONYMOUS for anonymous jobs).
#
#   stubs/start-printer.sh        (as root; cupsd keeps running in the background)

if ! lpstat -r 2>/dev/null | grep -q "scheduler is running"; then
    cupsd || exit 1
    for i in 1 2 3 4 5 6 7 8 9 10; do
        lpstat -r 2>/dev/null | grep -q "scheduler is running" && break
        sleep 0.5
    done
fi

if [ -z "$(lpstat -v 2>/dev/null)" ]; then
    lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null || exit 1
    lpadmin -d PDF || exit 1
fi
lpstat -v
