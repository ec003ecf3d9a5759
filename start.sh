#!/usr/bin/env bash
# Starts PakTools Sport under Mono, under Xvfb when no display is set.
# FIELDPAK_DIR: the folder of FieldPak disk images (*.img) for the device stand-in (default ./fieldpaks).
set -e
cd "$(dirname "$0")"
dotnet build src/PakTools.csproj -nologo -v q
# The Windows setup makes the product's registry key (HKLM\SOFTWARE\BeldeDor\PakTools Sport); here this does.
mkdir -p "${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/beldedor/paktools sport"
export FIELDPAK_DIR="${FIELDPAK_DIR:-$PWD/fieldpaks}"
export MONO_HELP_VIEWER="${MONO_HELP_VIEWER:-xchm}"
cd src/bin/Debug/net48
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a -s "-screen 0 1024x768x24" mono PakTools.exe
fi
exec mono PakTools.exe
