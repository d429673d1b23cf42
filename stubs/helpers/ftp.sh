#!/bin/bash
# Stand-in for the BlackIce driver's FTP transfer program. The FTP connection
# dialog (SettingsForm2) starts it to test a connection, with one argument:
# the HKEY_CURRENT_USER key that holds the connection's values.
# Notes the call in $PM_DRIVER_DATA/helpers.log when that variable is set, reads
# the connection from Mono's registry file of that key and logs in over plain
# FTP (no TLS, no proxy). Exits 0 when the login succeeds; 1: the key cannot be
# read, 2: cannot connect, 3: no 220 greeting, 4: login refused.
[ -n "$PM_DRIVER_DATA" ] && printf '%s\n' "ftp.sh $*" >> "$PM_DRIVER_DATA/helpers.log" 2>/dev/null
key=$(printf '%s' "$1" | tr '\\' '/' | tr '[:upper:]' '[:lower:]')
file=~/".mono/registry/CurrentUser/$key/values.xml"
# Mono writes the key's file a few seconds after the values are set.
for i in $(seq 100); do
    grep -qs '</values>' "$file" && break
    sleep 0.1
done
grep -qs '</values>' "$file" || exit 1

value() {
    tr '\n' ' ' < "$file" | sed 's/<value /\n/g' | sed -n "s/^name=\"$1\"[^>]*>\([^<]*\)<.*/\1/p"
}

# The password is stored as two hex digits a character, each character XOR 165.
hex=$(value Password)
password=
while [ -n "$hex" ]; do
    password+=$(printf '%b' "\\x$(printf %02x $((16#${hex:0:2} ^ 165)))")
    hex=${hex:2}
done

# Reads one reply (the last line of a multi-line one) and keeps its code.
reply() {
    local line
    while IFS= read -r -t 10 line <&3; do
        case "$line" in
            [0-9][0-9][0-9][!-]*) code=${line:0:3}; return 0 ;;
        esac
    done
    code=
}

{ exec 3<>"/dev/tcp/$(value Address)/$(value Port)"; } 2>/dev/null || exit 2
reply
[ "$code" = 220 ] || exit 3
printf 'USER %s\r\n' "$(value UserName)" >&3
reply
if [ "$code" = 331 ]; then
    printf 'PASS %s\r\n' "$password" >&3
    reply
fi
[ "$code" = 230 ] || exit 4
exit 0
