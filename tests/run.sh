#!/usr/bin/env bash
# Builds everything, starts the backend stand-in on a loopback port, runs all the tests against it
# and stops it again.
set -e
cd "$(dirname "$0")/.."
dotnet build example
dotnet build stubs/Backend
dotnet run --no-build --project stubs/Backend -- --urls http://127.0.0.1:5311 &
trap "kill $!; wait" EXIT
until (echo > /dev/tcp/127.0.0.1/5311) 2> /dev/null
do
    kill -0 $!
    sleep 1
done
BACKEND_URL=http://127.0.0.1:5311/api/v2/MY_DB_SERVICE/_table/ dotnet test tests
