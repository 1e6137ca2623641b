#!/bin/sh
# Stand-in for Windows' cmd.exe, for Linux: "/c COMMAND ARGS..." runs COMMAND with ARGS,
# and its output passes through.
[ "$1" = /c ] || exit 1
shift
exec "$@"
