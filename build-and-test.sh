#!/usr/bin/env bash
# Builds the native stand-ins and every project, then runs the tests on Mono under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
make -C stubs
dotnet build SIPSample.slnx -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
cd bin
MONO_IOMAP=all xvfb-run -a mono "$runner" Tests.dll -noshadow -parallel none "$@"
