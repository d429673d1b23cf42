#!/bin/sh
# Stand-in for the BlackIce driver's merge utility, which merges the printed
# TIFF files into one.
# Takes its arguments, notes the call in $PM_DRIVER_DATA/helpers.log when that
# variable is set, and exits 0 (success).
[ -n "$PM_DRIVER_DATA" ] && printf '%s\n' "merge.sh $*" >> "$PM_DRIVER_DATA/helpers.log" 2>/dev/null
exit 0
