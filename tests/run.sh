#!/usr/bin/env bash
# Builds FX Generator, its stubs and the tests into build/, then runs the tests under mono and Xvfb.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/ExcelImportExport/ExcelImportExport.csproj -nologo -v q
dotnet build tests/FXGenerator.Tests.csproj -nologo -v q
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* build/
export APPDATA="$(mktemp -d)" MONO_IOMAP=all
cd build
timeout 1200 xvfb-run -a mono xunit.console.exe FXGenerator.Tests.dll -noappdomain -noshadow -parallel none | tee ../tests/last-run.log
awk '/Total: /{gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Errors:") e = $(i+1) } } END { print t - f - e " passed, " f + e " failed" }' ../tests/last-run.log
