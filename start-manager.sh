#!/usr/bin/env bash
# Starts the manager (005) from its build folder, with the registration stand-in
# (stubs/RegistrationServer) on a loopback port; the address setting tda.td in the program folder
# points the manager at it. Build first: dotnet build TunnDoc.slnx
set -e
cd "$(dirname "$0")"
program=TunnDocManager/bin/Debug
port=${TUNNDOC_REGISTRATION_PORT:-8642}
address="127.0.0.1:$port"
# tda.td holds the address as a .NET BinaryWriter string: a length byte, then the text.
printf "\\$(printf '%03o' ${#address})%s" "$address" > "$program/tda.td"
mono stubs/RegistrationServer/bin/Debug/RegistrationServer.exe "$port" &
server=$!
trap 'kill $server' EXIT
cd "$program" && mono TunnDocManager.exe
