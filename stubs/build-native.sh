#!/usr/bin/env bash
# Builds the native stand-ins of stubs/native (see README).
set -e
cd "$(dirname "$0")/native"
gcc -shared -fPIC -o libgdi32stub.so gdi32stub.c -lX11
