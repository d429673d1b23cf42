#!/bin/sh
# Stand-in for the BlackIce driver's e-mail (SMTP) setup program.
# ConnectionForm's Execute starts it with: server, port, user, password, SSL
# (true/false) and, for drivers from version 1440 on, the sender address.
# Takes its arguments, notes the call in $PM_DRIVER_DATA/helpers.log when that
# variable is set, and exits 0 (success).
[ -n "$PM_DRIVER_DATA" ] && printf '%s\n' "email-setup.sh $*" >> "$PM_DRIVER_DATA/helpers.log" 2>/dev/null
exit 0
