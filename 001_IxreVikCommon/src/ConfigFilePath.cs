/*
 * Resolves a config path: a relative path naming no existing file is rebased onto the application
 * base directory, else returned unchanged.
 */
using System;
using System.IO;

namespace IxreVik.Common
{
    public class ConfigFilePath
    {
        public static string GetConfigFilePath(string originalFilePath)
        {
            if (!File.Exists(originalFilePath)
                && !Path.IsPathRooted(originalFilePath))
            {
                originalFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, originalFilePath);
            }
            return originalFilePath;
        }
    }
}
