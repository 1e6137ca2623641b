#!/bin/sh
# Stand-in for dotnet.exe, for Linux: "--list-runtimes" lists each folder shared/NAME/VERSION
# beside the file it was started as, one line "NAME VERSION [PATH-OF-shared/NAME]" each.
[ "$1" = --list-runtimes ] || exit 1
shared="$(dirname "$0")/shared"
for dir in "$shared"/*/*/; do
    [ -d "$dir" ] || continue
    name=$(basename "$(dirname "$dir")")
    echo "$name $(basename "$dir") [$shared/$name]"
done
