/*
 * Reads files as text and reads or writes objects as XML with XmlSerializer. Loading yields the
 * type's default when the file is missing or cannot be deserialized. Saving creates or overwrites
 * the file, and the async form does its work before returning a completed or faulted task.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace ZenlaNia.Garvetro.DbServer.Management;

public static class StorageProvider
{
    public static string LoadFromString(string filePath)
    {
        return File.ReadAllText(filePath);
    }

    public static T LoadFromXml<T>(string filePath)
    {
        if (!File.Exists(filePath))
        {
            return default;
        }

        using var f = new FileStream(filePath, FileMode.Open);
        var x = new XmlSerializer(typeof(T));
        try
        {
            // Only deserialization and conversion errors are swallowed here; opening the stream
            // above can still throw.
            return (T)Convert.ChangeType(x.Deserialize(f), typeof(T));
        }
        catch (Exception)
        {
            return default;
        }
    }

    public static Task<object> SaveToXmlAsync<T>(string filePath, T obj)
    {
        var taskCompletionSource = new TaskCompletionSource<object>();

        try
        {
            SaveToXml(filePath, obj);

            taskCompletionSource.SetResult(null);
        }
        catch (Exception e)
        {
            taskCompletionSource.SetException(e);
        }

        return taskCompletionSource.Task;
    }

    public static void SaveToXml<T>(string filePath, T obj)
    {
        using var f = new FileStream(filePath, FileMode.Create);
        var x = new XmlSerializer(typeof(T));
        x.Serialize(f, obj);
    }
}
