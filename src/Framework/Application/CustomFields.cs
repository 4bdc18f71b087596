using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.TELMELIX.Resources.Strings;

namespace Brimeto.TELMELIX.Framework.Application
{
  public class CustomFields
  {
    public const int SCS_MAX_NUM_CUSTOM_FIELDS = 9;
    public const int SCS_MAX_CUSTOM_FIELD_LENGTH = 50;

    // we have to have a means of keeping track of this data structure across the boundaries
    // of a DLL, so we need a mapping scheme at the very least
    public readonly uint Index = NextIndex++;
    public static System.Collections.Generic.Dictionary<uint, CustomFields> LockedFields = new System.Collections.Generic.Dictionary<uint, CustomFields>(10);
    public static uint NextIndex = 0;
    private string[] fields;

    public static CustomFields FromLock(IntPtr lockPtr)
    {
      var index = (uint)lockPtr.ToInt32();
      if (LockedFields.ContainsKey(index))
        return LockedFields[index];
      else
        return null;
    }

    /// <summary>
    /// Lock()
    /// register the object so that it can be retrieved with FromLock() until Unlock() is called
    /// </summary>
    /// <returns></returns>
    public IntPtr Lock()
    {
      LockedFields[Index] = this;
      return new IntPtr(Index);
    }

    /// <summary>
    /// Unlock()
    /// release the lock on the CustomFields structure
    /// </summary>
    public void Unlock()
    {
      LockedFields.Remove(Index);
    }

    public void SetCustomField(uint index, string value)
    {
      if (fields == null)
      {
        fields = new string[SCS_MAX_NUM_CUSTOM_FIELDS];
      }
      if (index < 1 || index > SCS_MAX_NUM_CUSTOM_FIELDS)
        throw new ArgumentOutOfRangeException("index");
      if (value.Length > (SCS_MAX_CUSTOM_FIELD_LENGTH - 1))
        value = value.Substring(0, (SCS_MAX_CUSTOM_FIELD_LENGTH - 1));
      this.fields[index - 1] = value;
    }

    public string GetCustomField(uint index)
    {
      if (index < 1 || index > SCS_MAX_NUM_CUSTOM_FIELDS)
        throw new ArgumentOutOfRangeException("index");
      if (fields == null)
        return null;

      return this.fields[index - 1];
    }

    /// <summary>
    /// FieldCount
    /// return the number of non-null fields
    /// </summary>
    public int FieldCount
    {
      get
      {
        int s;
        if (fields == null)
          s = 0;
        else
          s = fields.Count(f => f != null);
        return s;
      }
    }

    /// <summary>
    /// GetFieldValues
    /// return just the field values in an array
    /// </summary>
    /// <returns></returns>
    public string[] GetFieldValues()
    {
      if (fields == null)
        return new string[0];
      else
        return fields.Where(x => x != null).ToArray();
    }
  }
}
