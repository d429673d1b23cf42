#!/bin/sh
# Stand-in for the BlackIce driver's FTP transfer program. The FTP connection
# dialog (SettingsForm2) starts it to test a connection, with one argument:
# the registry key that holds the connection's values.
# Takes its arguments, notes the call in $PM_DRIVER_DATA/helpers.log when that
# variable is set, and exits 0 (success).
[ -n "$PM_DRIVER_DATA" ] && echo "ftp.sh $*" >> "$PM_DRIVER_DATA/helpers.log" 2>/dev/null
exit 0
