#!/usr/bin/env bash
# Builds the editor, installs its placeholder fonts, seeds the stand-in Office/WPS registry keys and
# starts it under the display that is set ($DISPLAY), with the arguments given (a document to open)
# and the environment as it is (SPEDITOR_PRINTER_DIR, the stand-in printer's folder).
set -e
root="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$root/SPEditor.csproj" -nologo -v q
# A font already installed is not rewritten in place: a running editor has it mapped, and reading it
# half-written corrupts that editor's memory. A newer one replaces it as a new file.
mkdir -p ~/.fonts && cp -u --remove-destination "$root"/SP_Editor/fonts/*.ttf ~/.fonts/ && fc-cache -f ~/.fonts
mono "$root/bin/Debug/net48/SPEditor.Stubs.exe"
exec mono "$root/bin/Debug/net48/SPEditor.exe" "$@"
