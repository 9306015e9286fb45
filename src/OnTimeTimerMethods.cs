/*
 * Helpers for the stopwatch forms. They turn OnTimeHandler's server results into lists for the UI:
 * time units, work log types, item types, filters and typed items. They also round elapsed time to
 * the user's chosen interval, and decrypt a Base64 AES payload with a key derived from a fixed
 * password and salt. The list helpers that fetch settings or picklists do so on every call, so
 * each call is a network round trip and needs OnTimeHandler.user and StopWatchSave.Instance set.
 * When a fetch fails, OnTimeHandler has already shown its message, and these helpers return an
 * empty list, except GetTimeUnits, which returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Telrino.OnTime.Stopwatch;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Web;

//This file contains methods primarily used by the timer.
namespace Telrino.OnTime.Stopwatch
{
public class OnTimeTimerMethods
{

    #region internal variables (strings)
    public const string _msgBoxCaption = "OnTime Stopwatch";
    #endregion

    #region authentication
    public const string publicIdKey = "YOUR_PUBLIC_ID_KEY";
    public const string EncryptedKey = "YOUR_ENCRYPTED_KEY";
    
    /// <summary>
    /// Decrypts data laid out as a 4-byte length, that many IV bytes, then the ciphertext, with the
    /// whole payload Base64-encoded.
    /// </summary>
    public static class Decryption
    {

        private static byte[] _salt = Encoding.ASCII.GetBytes("YOUR_SALT");
        private static string _key = "YOUR_KEY";

        /// <summary>
        /// The key comes from Rfc2898DeriveBytes, which is PBKDF2 with 1000 iterations by default,
        /// applied to _key and _salt. KeySize / 8 turns the key size from bits into bytes, giving
        /// 32 for RijndaelManaged's default 256-bit key. The IV is read from the front of the
        /// stream, and the rest is decrypted as text. Bad Base64 throws FormatException; a wrong
        /// key or damaged data throws CryptographicException when the padding is checked.
        /// </summary>
        public static string DecryptStringAES(string cipherText)
        {
            var rfc = new Rfc2898DeriveBytes(_key, _salt);

            var encrypted = Convert.FromBase64String(cipherText);
            RijndaelManaged decipher = null;

            string msg = null;
            try
            {
                using (var stream = new MemoryStream(encrypted))
                {
                decipher = new RijndaelManaged();
                decipher.Key = rfc.GetBytes(decipher.KeySize / 8);
                decipher.IV = ReadByteArray(stream);
                var decryptor = decipher.CreateDecryptor(decipher.Key, decipher.IV);

                using (var cryptoStream = new CryptoStream(stream, decryptor, CryptoStreamMode.Read))
                {
                    using (var srDecrypt = new StreamReader(cryptoStream))
                    {
                        msg = srDecrypt.ReadToEnd();
                    }
                }

                }
            }
            finally
            {
                // Clear releases the cipher's resources even when decryption throws partway.
                if (decipher != null)
                    decipher.Clear();
            }

            return msg;
        }

        /// <summary>
        /// Reads a 4-byte length prefix in the machine's byte order, then a byte array of that
        /// length; on a little-endian machine the prefix 0x10 0x00 0x00 0x00 yields a 16-byte
        /// array. A stream with fewer than four prefix bytes throws SystemException.
        /// </summary>
        private static byte[] ReadByteArray(Stream s)
        {
            byte[] rawLength = new byte[sizeof(int)];
            if (s.Read(rawLength, 0, rawLength.Length) != rawLength.Length)
            {
                throw new SystemException("Stream did not conatin properly formatted ");
            }

            byte[] buffer = new byte[BitConverter.ToInt32(rawLength, 0)];
            s.Read(buffer, 0, buffer.Length);
            return buffer;
        }      
    }
    #endregion

    #region forms things
    /// <summary>
    /// Opens the modeless login form for source. When showMsgs is true, it also advises an https
    /// connection if activeUrl does not start with "https" (compared case-insensitively), or shows
    /// a general connection message otherwise.
    /// </summary>
    public static bool TryLogin(bool showMsgs, FrmConfig source)
    {
        OnTimeHandler.Login(source);
        try
        {
            if (showMsgs)
            {
                if (!(StopWatchSave.Instance.activeUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))) {
                    MessageBox.Show("\r\nTry connecting with a secure (https) connection.", _msgBoxCaption);
                    throw new Exception();
                } else {
                    MessageBox.Show("\r\nAn error occurred while connecting to the OnTime server.", _msgBoxCaption);
                    throw new Exception();
                }
            }
            else { throw new Exception(); }
        }
        catch (Exception) { return false; }
    }
    #endregion

    #region ui objects generators
    public static void SendErrorLog(string incomingMessage)
    {
    }
    #endregion

    #region get's
    /// <summary>
    /// Returns null, not an empty list, when the fetch fails. Each unit is copied field by field
    /// into a new TimeUnit, so the result shares no objects with the deserialized response.
    /// </summary>
    public static List<TimeUnit> GetTimeUnits()
    {
        TimeUnits unitList = OnTimeHandler.getTimeUnitsData();
        if (unitList == null)
        {
            return null;
        }

        List<TimeUnit> tempUnits = new List<TimeUnit>();

        foreach (TimeUnit x in unitList.data)
        {
            TimeUnit unit = new TimeUnit();
            unit.abbreviation = x.abbreviation;
            unit.conversion_factor = x.conversion_factor;
            unit.id = x.id;
            unit.name = x.name;
            tempUnits.Add(unit);
        }
        return tempUnits;
    }
    /// <summary>
    /// A failed fetch, after its message, gives an empty list.
    /// </summary>
    public static List<ListBoxItem> GetWorklogTypes()
    {
        List<ListBoxItem> worklogTypes = new List<ListBoxItem>();
        Worklogtypes serverTypes = OnTimeHandler.getWorkLogTypesData();
        if (serverTypes == null) return worklogTypes;
        foreach (Worklogtype type in serverTypes.data)
        {
            ListBoxItem boxItem = new ListBoxItem(type.id, type.name);
            worklogTypes.Add(boxItem);
        }
        return worklogTypes;
    }
    #endregion

    /// <summary>
    /// Converts elapsed time into the given unit, then rounds to the user's interval. E.g. 95
    /// minutes in a unit with conversion_factor 60 is 1.5833. With interval 0.25 that is 6.333
    /// steps, so Nearest gives 6 × 0.25 = 1.500, Up gives 7 × 0.25 = 1.750 and Down gives 1.500.
    /// Math.Round rounds midpoints to even, so 6.5 steps becomes 6. A conversion_factor of 0 gives
    /// infinity or NaN.
    /// </summary>
    public static String RoundTotalTime(TimeSpan timeSpan, TimeUnit timeUnit)
    {
        double ret = timeSpan.TotalMinutes / timeUnit.conversion_factor;
        RoundingType currentRounding;
        double roundingInterval;
        
        if (StopWatchSave.Instance.activeUserReference != null)
        {
            roundingInterval = StopWatchSave.Instance.activeUserReference.RoundingInterval;
            currentRounding = StopWatchSave.Instance.activeUserReference.Rounding;
        }
        else
        {
            //As this class should only be used by the stopwatch itself, the only time this should be triggered is during initialization, when the settings application is called and the user reference is not in place
            //This means that we do not need to care about the actual rounding setting, because we just need the object in place.
            roundingInterval = 0.25;
            currentRounding = RoundingType.None;
        }
     
        switch (currentRounding)
        {
            case RoundingType.Nearest:
                ret = Math.Round(ret / roundingInterval) * roundingInterval;
                break;
            case RoundingType.Up:
                ret = Math.Ceiling(ret / roundingInterval) * roundingInterval;
                break;
            case RoundingType.Down:
                ret = Math.Floor(ret / roundingInterval) * roundingInterval;
                break;
            case RoundingType.None:
                break;
        }

        // The result always has three decimals and uses the current culture's decimal separator,
        // e.g. "1,500" under a culture that writes decimals with a comma.
        return ret.ToString("0.000");
    }

    /// <summary>
    /// Lists only the item types the settings enable, in the order defects, features, tasks,
    /// incidents. Each id is the item_type enum value and each label is that type's p_label.
    /// </summary>
    public static List<TypeItem> GetItemTypes()
    {
        List<TypeItem> types = new List<TypeItem>();
        Settings itemTypes = OnTimeHandler.getSettingsData();

        if (itemTypes != null)
        {
            if (itemTypes.item_types.defects != null)
            {
                TypeItem x = new TypeItem();
                x.label = itemTypes.item_types.defects.p_label;
                x.item_type = "defects";
                x.id = (int)item_type.defects;
                types.Add(x);
            }
            if (itemTypes.item_types.features != null)
            {
                TypeItem x = new TypeItem();
                x.label = itemTypes.item_types.features.p_label;
                x.item_type = "features";
                x.id = (int)item_type.features;
                types.Add(x);
            }
            if (itemTypes.item_types.tasks != null)
            {
                TypeItem x = new TypeItem();
                x.label = itemTypes.item_types.tasks.p_label;
                x.item_type = "tasks";
                x.id = (int)item_type.tasks;
                types.Add(x);
            }
            if (itemTypes.item_types.incidents != null)
            {
                TypeItem x = new TypeItem();
                x.label = itemTypes.item_types.incidents.p_label;
                x.item_type = "incidents";
                x.id = (int)item_type.incidents;
                types.Add(x);
            }
        }
        return types;

    }

    //returns the filters created by a user, broken down by item type (more or less a list)
    public static List<TypeItem> GetFilters(Filters filters)
    {
        List<TypeItem> filterTypes = new List<TypeItem>();
        bool exists = false;

        foreach (Filter x in filters.data)
        {
            exists = false;
            foreach (TypeItem y in filterTypes)
            {
                if (x.name.Equals(y.item_type))
                {
                    exists = true;
                }
            }
            if (!exists)
            {
                filterTypes.Add(new TypeItem(x.id, x.name));
            }

        }

        return filterTypes;

    }
    /// <summary>
    /// The type is matched on the exact runtime class, so a subclass of Defect, Feature, Task or
    /// Incident matches none of them. Such an item, or one whose type the settings disable, is
    /// still added, with ItemTypeName and ItemTypeID left at their defaults.
    /// </summary>
    public static List<OnTimeItem> GetOnTimeItems(List<Item> list)
    {
        //Return a list of onTimeItems which has not only the item id and such, but info on what type it is too
        List<OnTimeItem> finalItemList = new List<OnTimeItem>();
        Settings settings = OnTimeHandler.getSettingsData();
        // A failed settings fetch has shown its message; without the item types nothing is typed.
        if (settings == null) return finalItemList;

        foreach (Item oldItem in list)
        {
            OnTimeItem newItem = new OnTimeItem();

            if (Object.ReferenceEquals(oldItem.GetType(), typeof(Defect)) && (settings.item_types.defects != null))
            {
                newItem.ItemTypeName = settings.item_types.defects.p_label;
                newItem.ItemTypeID = (int)item_type.defects;
            }
            if (Object.ReferenceEquals(oldItem.GetType(), typeof(Feature)) && (settings.item_types.features != null))
            {
                newItem.ItemTypeName = settings.item_types.features.p_label;
                newItem.ItemTypeID = (int)item_type.features;
            }
            if (Object.ReferenceEquals(oldItem.GetType(), typeof(Task)) && (settings.item_types.tasks != null))
            {
                newItem.ItemTypeName = settings.item_types.tasks.p_label;
                newItem.ItemTypeID = (int)item_type.tasks;
            }
            if (Object.ReferenceEquals(oldItem.GetType(), typeof(Incident)) && (settings.item_types.incidents != null))
            {
                newItem.ItemTypeName = settings.item_types.incidents.p_label;
                newItem.ItemTypeID = (int)item_type.incidents;
            }

            // project, assigned_to, priority, status and workflow_step are dereferenced directly.
            // Each must be non-null, or the whole call throws NullReferenceException and no list
            // is returned.
            newItem.ItemID = oldItem.id;
            newItem.ItemNumber = oldItem.number;
            newItem.Name = oldItem.name;
            newItem.ProjectName = oldItem.project.name;
            newItem.AssignedToName = oldItem.assigned_to.name;
            newItem.PriorityDisplayOrder = oldItem.priority.order;
            newItem.Priority = oldItem.priority.name;
            newItem.StatusDisplayOrder = oldItem.status.order;
            newItem.Status = oldItem.status.name;
            newItem.WorkflowStepName = oldItem.workflow_step.name;

            finalItemList.Add(newItem);
        }
        return finalItemList;
    }
}

}
