/*
 * Defines error codes for service and registry operations, numbered 1 to 11. No member has the
 * value zero.
 */
namespace Common_Motion_Utility
{
    public enum VMErrorCode : uint
    {
        ServiceAlreadyExit = 0x00000001,
        ServiceNotExit = 0x00000002,
        InvaildParameter = 0x00000003,
        InvaildDeviceType = 0x00000004,
        InvaildDeviceId = 0x00000005,
        WriteRegistryError = 0x00000006,
        DeleteRegistryError = 0x00000007,
        InstallServiceFailed = 0x00000008,
        UninstallServiceFailed = 0x00000009,
        StartServiceFailed = 0x0000000A,
        StopServiceFailed = 0x0000000B,
    }
}
