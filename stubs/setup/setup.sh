#!/bin/bash
# Stand-in for the Windows Installer's part of the setup, which this machine lacks.
#   setup.sh install DIR     lays DIR as the setup would, then runs Mono's installutil (the real
#                            host of Installer classes) on Install.exe there: Install, then
#                            Installer1.OnAfterInstall.
#   setup.sh uninstall DIR   runs installutil /u there: Uninstall, then OnBeforeUninstall.
# The install folder holds the downloader's build output, Install.exe with its stand-in
# Interop.IWshRuntimeLibrary.dll, Uninstall.exe (stubs/setup/Uninstall.cs), CodeSign/signtool.exe
# (stubs/signtool) and CodeSign/cert.pfx (a throwaway self-signed certificate with the password that
# Installer1 passes), and ADVBox_Downloader, a copy of Mono's runtime binary that starts the
# program (./ADVBox_Downloader ADVBox_Downloader.exe) so that it is listed under that name.
# The build output is taken from bin/$CONFIGURATION (Debug unless set).
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
config=${CONFIGURATION:-Debug}
installutil=/usr/lib/mono/4.5/installutil.exe
export MONO_IOMAP=all

case "$1" in
install)
    mkdir -p "$2/CodeSign"
    dir=$(cd "$2" && pwd)
    bin="$root/ADVBox_Downloader/bin/$config/net48"
    cp "$bin"/*.exe "$bin"/*.dll "$bin"/*.config "$bin"/libmpr.so "$dir/"
    cp "$root/Install/bin/$config/net48/Install.exe" "$root/Install/bin/$config/net48/Interop.IWshRuntimeLibrary.dll" "$dir/"
    mcs -nologo -out:"$dir/Uninstall.exe" "$here/Uninstall.cs"
    cp "$root/stubs/signtool/signtool.exe" "$dir/CodeSign/"
    key=$(mktemp -d)
    openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=SYTEBEX ADVBox Downloader" \
        -keyout "$key/cert.key" -out "$key/cert.crt" 2>/dev/null
    openssl pkcs12 -export -inkey "$key/cert.key" -in "$key/cert.crt" -out "$dir/CodeSign/cert.pfx" \
        -passout 'pass:<certificate-password>'
    rm -rf "$key"
    cp "$(readlink -f "$(command -v mono)")" "$dir/ADVBox_Downloader"
    # Windows always has a desktop folder; the shortcut is saved into it.
    mkdir -p "$HOME/Desktop"
    cd "$dir" && mono "$installutil" Install.exe
    ;;
uninstall)
    cd "$2" && mono "$installutil" /u Install.exe
    ;;
*)
    echo "usage: $0 install|uninstall DIR" >&2
    exit 2
    ;;
esac
