/* Stand-in for zkemsdk.dll, the native library of the biometric clocks' SDK, for the one function the
   fingerprint utility calls: Z_LastError, the SDK's last error code. No clock SDK runs here; it answers 0,
   no error. Built by PelmeviaBio/PelmeviaBio.csproj into bin/libzkemsdk.so; PelmeviaBioUtility.exe.config
   maps the DllImport name zkemsdk.dll to it for Mono. */
int Z_LastError(void)
{
    return 0;
}
