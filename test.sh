#!/bin/sh
# Runs the program in a new folder, without and then with verdana.ttf.
set -e
repo=$PWD
cd "$(mktemp -d)"
dotnet run --project "$repo" 2>/dev/null && exit 1
test ! -e output.pdf
cp "$(fc-match -f %{file} 'DejaVu Sans')" verdana.ttf
dotnet run --project "$repo"
pdftotext output.pdf - | grep -x ÖöOÜüUÄäA
pdffonts output.pdf | grep 'DejaVu Sans .* yes'
echo 2 passed, 0 failed
