#!/bin/bash
# Builds everything (the native stand-ins of stubs/ and the solution) into out/, then runs the tests.
# Usage: ./build.sh [--no-test]
set -eo pipefail
cd "$(dirname "$0")"
mkdir -p out
for d in stubs/advmot stubs/kernel32 stubs/vmservice; do
  [ -f "$d/build.sh" ] && bash "$d/build.sh" "$PWD/out"
done
dotnet build MotionUtility.sln -nologo -v q -clp:ErrorsOnly
[ "$1" = "--no-test" ] && exit 0
export MONO_IOMAP=all
# The tests run in an empty profile of their own (Mono's ApplicationData), removed afterwards.
export XDG_CONFIG_HOME=$(mktemp -d)
trap 'rm -rf "$XDG_CONFIG_HOME"' EXIT
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe out/Tests.dll -noappdomain -parallel none -maxthreads 1 | tee out/test.log
