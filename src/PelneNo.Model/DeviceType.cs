/*
 * Device platforms, Android or iOS; Android is value 0, the default.
 */
namespace PelneNo.Model
{
    public enum DeviceType
    {
        Android,
        iOS
    }
}
