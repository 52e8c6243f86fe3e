#!/bin/sh
# Builds libptyfix.so beside this script (see ptyfix.c).
cd "$(dirname "$0")" && gcc -shared -fPIC -O2 -Wall -o libptyfix.so ptyfix.c -ldl
