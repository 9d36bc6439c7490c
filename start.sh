#!/usr/bin/env bash
# Builds and starts the activation service stand-in and the program; the stand-in stops with it.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -v q src/DemoForm.csproj
dotnet build -v q stubs/ActivationService/ActivationService.csproj
cd src/bin/Debug
mono ../../../stubs/ActivationService/bin/Debug/ActivationService.exe DemoForm.exe.config &
service=$!
trap 'kill $service' EXIT
mono DemoForm.exe
