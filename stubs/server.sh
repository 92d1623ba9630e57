#!/usr/bin/env bash
# Stand-in for the central server, which commands the terminals and is not part of this project:
# it serves stubs/server/ on 127.0.0.1:8000, so api/salesitems answers with the list kept there.
cd "$(dirname "$0")/server" && exec python3 -m http.server 8000 --bind 127.0.0.1
