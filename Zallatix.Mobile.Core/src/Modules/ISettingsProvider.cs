/*
 * Settings storage keyed by string, with typed reads and writes for text, bool, float, int and
 * long values, plus Start and Stop inherited from ICoreProvider.
 */
namespace Zallatix.Mobile.Core.Modules
{
    public interface ISettingsProvider : ICoreProvider
    {
        /// <summary>
        /// The type of defaultValue picks the overload and so the return type.
        /// </summary>
        string GetValue(string key, string defaultValue);
        bool GetValue(string key, bool defaultValue);
        float GetValue(string key, float defaultValue);
        int GetValue(string key, int defaultValue);
        long GetValue(string key, long defaultValue);

        void SaveValue(string key, string value);
        void SaveValue(string key, bool value);
        void SaveValue(string key, float value);
        void SaveValue(string key, int value);
        void SaveValue(string key, long value);
    }
}
