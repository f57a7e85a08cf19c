/*
 * Keeps one customized island as a list of (X, Y, object index) entries, plus a flag that is
 * cleared whenever the list changes. Entries are matched by exact value, so callers name an item
 * by the same position and index it was stored with. The list can be saved to and loaded from a
 * Writer or Reader, or turned into and parsed from a compact text form for the cloud.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.PlayerDir.CustomizationStatus
{
    class Cust_Island
    {
        public bool HasBeenUploadedToDataBase;

        List<SEngine.Vector3Int> X_Y_ObjectIndex;

        public Cust_Island() 
        {
            HasBeenUploadedToDataBase = false;

            X_Y_ObjectIndex = new List<SEngine.Vector3Int>();
        }

        public void AddThisEntry(int ObjectIndex, Vector2 Location) 
        {
            // Location is rounded to whole numbers with Math.Round's default to-even rule, so 2.5
            // gives 2 and 3.5 gives 4; an identical entry is skipped and the flag is left as it
            // is.
            if (X_Y_ObjectIndex.Contains(new SEngine.Vector3Int((int)Math.Round(Location.X), (int)Math.Round(Location.Y), ObjectIndex)))
            {

                return;
            }
            else 
            {
                X_Y_ObjectIndex.Add(new SEngine.Vector3Int((int)Math.Round(Location.X), (int)Math.Round(Location.Y), ObjectIndex));
                HasBeenUploadedToDataBase = false;
            }
            
                   
        }

        public void MoveThisItem(SEngine.Vector3Int originalPositionData, Vector2 newLocation) 
        {
            for (int i = 0; i < X_Y_ObjectIndex.Count; i++)
            {
                // Every matching entry is replaced, not only the first, and each keeps its object
                // index Z.
                if (X_Y_ObjectIndex[i].CompareVec3Int(originalPositionData))
                {
                    HasBeenUploadedToDataBase = false;
                    this.X_Y_ObjectIndex[i] = new SEngine.Vector3Int(newLocation.X, newLocation.Y, originalPositionData.Z);
                }
            }
        }

        /// <summary>
        /// Removes only the last matching entry, scanning backwards; the upload flag is cleared
        /// when an entry is removed.
        /// </summary>
        public void RemoveThisEntry(SEngine.Vector3Int originalPosData)
        {
            // After the first match from the end is removed, foundPos makes the rest of the loop
            // do nothing.
            bool foundPos = false;
            for (int i = X_Y_ObjectIndex.Count - 1; i > -1; i--)
            {
                if (!foundPos && X_Y_ObjectIndex[i].CompareVec3Int(originalPosData))
                {
                    foundPos = true;
                    X_Y_ObjectIndex.RemoveAt(i);
                    HasBeenUploadedToDataBase = false;
                }
            }
        }

        public List<SEngine.Vector3Int> GetThisIslandItems()
        {
            // Returns the list itself, so any changes the caller makes affect this island.
            return X_Y_ObjectIndex;
        }

        /// <summary>
        /// Parses text of the form "X,Y,Z!" repeated; for example, "12,-5,3!40,8,1!" gives two
        /// entries. Text after the last '!' is dropped, and Convert.ToInt32 throws FormatException
        /// on an empty or non-numeric piece.
        /// </summary>
        public void MakeNewIslandDataFromCloudString(string CloudText) 
        {
            // The old list is replaced before parsing, so its entries are gone even if parsing
            // throws.
            X_Y_ObjectIndex = new List<SEngine.Vector3Int>();

            string str = "";

            SEngine.Vector3Int vector = new SEngine.Vector3Int(0, 0, 0);
            int i = 0;

            for (int j = 0; j < CloudText.Length; j++)
            {
                if (CloudText[j] == ',')
                {
                    // The first comma of an entry ends X; any later comma before '!' overwrites Y.
                    if (i == 0)
                    {
                        vector.X = Convert.ToInt32(str);
                        i++;
                    }
                    else 
                    {
                        vector.Y = Convert.ToInt32(str);
                    }

                    str = "";
                }
                else if (CloudText[j] == '!')
                {
                    i = 0;
                    vector.Z = Convert.ToInt32(str);
                    str = "";
                    X_Y_ObjectIndex.Add(vector);
                    vector = new SEngine.Vector3Int(0, 0, 0);
                }
                else
                {
                    str += CloudText[j].ToString();
                }
            }


        }

        /// <summary>
        /// Inverse of MakeNewIslandDataFromCloudString; the entry (12,-5,3) becomes "12,-5,3!".
        /// </summary>
        public string GetIslandDateAsStringForCloud() 
        {
            string str = "";

            for (int i = 0; i < X_Y_ObjectIndex.Count; i++)
            {
                str += X_Y_ObjectIndex[i].X;
                str += ",";
                str += X_Y_ObjectIndex[i].Y;
                str += ",";
                str += X_Y_ObjectIndex[i].Z;
                str += "!";
            }

            return str;
        }

        public void SaveCust_Island(SEngine.Writer writer)
        {
            // Writes the count, then the flag, then each entry; LoadCust_Island reads them in this
            // same order.
            writer.WriteInt("v", X_Y_ObjectIndex.Count);
            writer.WriteBool("v", HasBeenUploadedToDataBase);

            for (int i = 0; i < X_Y_ObjectIndex.Count; i++)
            {
                X_Y_ObjectIndex[i].SaveVector3Int(writer);
            }
        }
        public void LoadCust_Island(SEngine.Reader reader)
        {
            int Counter = 0;

            // The list is replaced before reading, so a stored count of 0 leaves it empty.
            X_Y_ObjectIndex = new List<Vector3Int>();

            reader.ReadInt("v", ref Counter);
            reader.ReadBool("v", ref HasBeenUploadedToDataBase);

            for (int i = 0; i < Counter; i++)
            {
                SEngine.Vector3Int vector = new Vector3Int(0, 0, 0);
                vector.LoadVector3Int(reader);
                X_Y_ObjectIndex.Add(vector);
            }
        }
    }
}
