/*
 * Keeps an ordered list of string items and tracks the user's choice both as text and as an item
 * index. Setting only the text looks up its index, setting both stores them as given, and deleting
 * resets the index to 0 before calling the base DeleteUserValue.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.TELMELIX.Framework.Data
{
  public class FXLListAttribute : FXLStringAttribute
  {
    public bool m_bHasDefault;
    public int m_nDefaultItem;
    public List<string> m_items = new List<string>();
    /// <summary>
    /// Index of the user's value in m_items; it is 0 both for no match and for the first item.
    /// </summary>
    protected int m_nUserItemValue;

    public FXLListAttribute()
    {
      this.m_bHasDefault = false;
      this.m_nDefaultItem = 0;
      this.m_nUserItemValue = 0;
    }

    public override FXLAttribute.AttributeType Type()
    {
      return FXLAttribute.AttributeType.List;
    }

    public override bool Equals(FXLAttribute rhs)
    {
      bool flag = this.Type() == rhs.Type();
      if (flag)
      {
        flag = this.m_sName == rhs.m_sName && this.m_eKeyinProperties == rhs.m_eKeyinProperties;
        if (flag)
        {
          // The cast relies on the matching Type() check above.
          FXLListAttribute listAttribute = (FXLListAttribute) rhs;
          flag = this.m_items.Count<string>() == listAttribute.m_items.Count<string>() && this.m_bHasDefault == listAttribute.m_bHasDefault && this.m_nDefaultItem == listAttribute.m_nDefaultItem;
          // Order matters: ["a","b"] and ["b","a"] are unequal.
          for (int index = 0; flag && index < this.m_items.Count<string>(); ++index)
            flag = this.m_items[index] == listAttribute.m_items[index];
        }
      }
      return flag;
    }

    public bool AppendListItem(string newItem)
    {
      // Duplicates are accepted; the text lookup in SetUserValue picks the first match.
      this.m_items.Add(newItem);
      return true;
    }

    public int GetUserItemValue()
    {
      return this.m_nUserItemValue;
    }

    public override void SetUserValue(string repeatStringValue)
    {
      if (this.m_sUserValue != repeatStringValue)
      {
        this.m_sUserValue = repeatStringValue;
        this.m_bValueChanged = true;
        // With items ["Red","Green"], "Green" gives 1 and "Blue" stays 0.
        this.m_nUserItemValue = 0;
        for (int index = 0; index < this.m_items.Count<string>(); ++index)
        {
          if (this.m_sUserValue == this.m_items[index])
          {
            this.m_nUserItemValue = index;
            break;
          }
        }
      }
      // Set even when the value is unchanged, so a repeated value still counts as user-set.
      this.m_bUserSetValueAvailable = true;
    }

    public virtual void SetUserValue(int userItemValue, string userStringValue)
    {
      // userItemValue is stored without a range
      // check against m_items.
      if (userItemValue != this.m_nUserItemValue || this.m_sUserValue != userStringValue)
      {
        this.m_sUserValue = userStringValue;
        this.m_nUserItemValue = userItemValue;
        this.m_bValueChanged = true;
      }
      this.m_bUserSetValueAvailable = true;
    }

    public override void DeleteUserValue()
    {
      this.m_nUserItemValue = 0;
      base.DeleteUserValue();
    }
  }
}
