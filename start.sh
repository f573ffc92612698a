#!/usr/bin/env bash
# Builds, starts the RSWebService stand-in, then the program over the sample devices.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build CaldaRa.sln -v q -nologo
mono stubs/RSWebService/bin/Debug/net48/RSWebService.exe &
service=$!
trap 'kill $service' EXIT
sleep 1
MONO_REGISTRY_PATH=stubs/registry mono src/CaldaRa/bin/Debug/net48/CaldaRa.exe
