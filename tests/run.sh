#!/usr/bin/env bash
# Builds PakTools and its tests, then runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/PakTools.Tests/PakTools.Tests.csproj -nologo -v q
# the tests' own registry, so that this machine's trial and licence stay as they are
export MONO_REGISTRY_PATH="$(mktemp -d)"
trap 'rm -rf "$MONO_REGISTRY_PATH"' EXIT
cd tests/PakTools.Tests/bin/Debug/net48
xvfb-run -a -s "-screen 0 1024x768x24" mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" PakTools.Tests.dll -parallel none -noshadow
