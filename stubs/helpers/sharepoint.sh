#!/bin/sh
# Stand-in for the BlackIce driver's SharePoint upload program.
# Takes its arguments, notes the call in $PM_DRIVER_DATA/helpers.log when that
# variable is set, and exits 0 (success).
[ -n "$PM_DRIVER_DATA" ] && printf '%s\n' "sharepoint.sh $*" >> "$PM_DRIVER_DATA/helpers.log" 2>/dev/null
exit 0
