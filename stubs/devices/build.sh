#!/bin/sh
# Builds the device SDK stand-ins (one shared library per SDK DLL) into the folder given, which
# must be the program's output folder: App.config maps each DLL name to the .so beside GaltaTra.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:?usage: build.sh OUTPUT_FOLDER}
mkdir -p "$out"
for sdk in HCNetSDK TPOpenSDK_C eloamDll LPKernelEx; do
    gcc -shared -fPIC -O2 -Wall -Wno-unused-parameter -o "$out/lib$sdk.so" "$here/$sdk.c" -lpthread
done
