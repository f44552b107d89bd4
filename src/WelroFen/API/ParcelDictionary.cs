/*
 * Turns JSON objects that map an ID key to an array of parcel objects into lookups. Parse
 * deserializes each array into Parcel instances, and GetIDs returns only the keys. Both walk the
 * roots the same way, expect every value to be a JSON array and skip keys whose array is empty, so
 * GetIDs yields the same key set as Parse's result.
 */
using System.Collections.Generic;
using Windows.Data.Json;
using System.Runtime.Serialization.Json;
using System.IO;
using Services.Utils;
using System.Text;
using Windows.Storage.Streams;

namespace WelroFen.API
{
    public static class ParcelDictionary
    {
        public static Dictionary<string, List<Parcel>> Parse(IEnumerable<JsonObject> roots)
        {
            DataContractJsonSerializer deserializer = JsonUtils.NewDataContractJSONSerializer<Parcel>();
            Dictionary<string, List<Parcel>> retval = new Dictionary<string, List<Parcel>>();
            foreach (JsonObject root in roots)
            {
                IEnumerable<string> keys = root.Keys;
                foreach (string key in keys)
                {
                    IJsonValue val = root[key];
                    JsonArray parcelArray = val.GetArray();
                    if (parcelArray.Count > 0)
                    {
                        List<Parcel> parcelList = new List<Parcel>();
                        // The list is stored before it is filled, so a non-empty array whose items
                        // all fail to read back still leaves an empty list under its key. A key
                        // repeated in a later root replaces the earlier list instead of merging:
                        // roots {a:[p1]} and {a:[p2,p3]} give a -> [p2,p3].
                        retval[key] = parcelList;
                        foreach (var parcel in parcelArray)
                        {
                            // Each item is round-tripped: stringified, encoded as UTF-16 bytes and
                            // read back with the one serializer made above, so Parcel's DataMember
                            // names govern the mapping.
                            string jsonString = parcel.Stringify();
                            using (Stream str = new MemoryStream(Encoding.Unicode.GetBytes(jsonString)))
                            {
                                Parcel newParcel = deserializer.ReadObject(str) as Parcel;
                                // Items that do not read back as a Parcel are dropped without
                                // error.
                                if (newParcel != null)
                                {
                                    parcelList.Add(newParcel);
                                }
                            }
                        }
                    }
                }
            }
            return retval;
        }

        public static HashSet<string> GetIDs(IEnumerable<JsonObject> roots)
        {
            HashSet<string> retval = new HashSet<string>();
            foreach (JsonObject root in roots)
            {
                IEnumerable<string> keys = root.Keys;
                foreach (string key in keys)
                {
                    IJsonValue val = root[key];
                    JsonArray parcelArray = val.GetArray();
                    if (parcelArray.Count > 0)
                    {
                        retval.Add(key);
                    }
                }
            }
            return retval;
        }


    }
}
