#!/bin/bash
# Install step: makes the data folder, the database NormeTec.sdf from the shipped schema, and the
# client certificate file that the synchronisation imports. Existing files are kept.
# Usage: install.sh [data folder, default /usr/share/Vellalio]
set -e
dir="${1:-/usr/share/Vellalio}"
schema="$(dirname "$0")/src/App_Data/NormeTec.sql"
mkdir -p "$dir"
if [ ! -f "$dir/NormeTec.sdf" ]; then
    rm -f "$dir/NormeTec.sdf.new"
    sqlite3 -bail "$dir/NormeTec.sdf.new" < "$schema"
    mv "$dir/NormeTec.sdf.new" "$dir/NormeTec.sdf"
fi
if [ ! -f "$dir/304e746b74236e39.crt" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -keyout /dev/null -subj "/CN=AFS client" -days 3650 \
        -outform DER -out "$dir/304e746b74236e39.crt" 2>/dev/null
fi
