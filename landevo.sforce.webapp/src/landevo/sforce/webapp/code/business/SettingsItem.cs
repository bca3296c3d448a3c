/*
 * Adds, reads, updates and deletes named items kept in an array property of a stored Settings
 * object. The property is found by reflection from its name, and the concrete Settings and item
 * types are passed in as Type values. Each change loads the subscription and its settings, edits
 * the item array, and writes the whole Settings back through Settings.SaveSettings. Item names are
 * compared ignoring case throughout.
 */
using System;

namespace landevo.sforce.webapp.code.business
{
    public class SettingsItem : landevo.platform.eObject
    {
        /// <summary>
        /// Returns the first item whose Name matches strName ignoring case. Returns null when
        /// nothing is stored or no item matches.
        /// </summary>
        public static SettingsItem GetItem(string strID, Type typeSettings, string strItemsPropertyName, string strName)
        {
            SettingsItem[] items = GetItems(strID, typeSettings, strItemsPropertyName);

            if (items != null)
            {
                foreach (SettingsItem item in items)
                {
                    if (string.Compare(strName, item.Name, true) == 0) return item;
                }
            }

            return null;
        }
        public static SettingsItem[] GetItems(string strID, Type typeSettings, string strItemsPropertyName)
        {
            Settings settings = (Settings)Business.GetSettingsByID(strID, typeSettings);

            if (settings != null)
            {
                System.Reflection.PropertyInfo Items = typeSettings.GetProperty(strItemsPropertyName);
                // The cast works because arrays are covariant: a property typed as an array of a
                // SettingsItem subclass can be read as SettingsItem[].
                return (SettingsItem[])Items.GetValue(settings, null);
            }
            else return null;
        }
        public static landevo.platform.eError AddItem(string strID, Type typeSettings, Type typeItem, string strItemsPropertyName, landevo.sforce.webapps.Customer User, SettingsItem itemNew)
        {
            landevo.platform.eError err = new landevo.platform.eError();
            landevo.sforce.webapps.Subscription subscription = Business.GetSubscriptionByID(strID);
            Settings settings = (Settings)Business.GetSettings(subscription, typeSettings);
            // Unlike update and delete, adding works without stored settings: a new instance is
            // built through the type's parameterless constructor.
            if (settings == null) settings = (Settings)typeSettings.GetConstructor(new Type[0]).Invoke(new object[0]);
            System.Reflection.PropertyInfo Items = typeSettings.GetProperty(strItemsPropertyName);
            SettingsItem[] itemList = (SettingsItem[])Items.GetValue(settings, null);

            foreach (SettingsItem item in itemList)
            {
                if (string.Compare(itemNew.Name, item.Name, true) == 0)
                {
                    err.ErrorCode = landevo.platform.ErrorCode.Duplicate;
                    err.ErrorMessage = Resources.QuoteStrings.ItemAlreadyExists;
                    return err;
                }
            }

            // The new array is created with element type typeItem so that SetValue can assign it
            // back to the typed property, which a plain SettingsItem[] would not fit. With two
            // existing items, the result has length 3 and the new item sits at index 2.
            SettingsItem[] arrList = (SettingsItem[])Array.CreateInstance(typeItem, itemList.Length + 1);
            Array.Copy(itemList, arrList, itemList.Length);
            arrList[arrList.Length - 1] = itemNew;
            Items.SetValue(settings, arrList, null);

            return Settings.SaveSettings(subscription, settings, User);
        }
        public static landevo.platform.eError UpdateItem(string strID, Type typeSettings, Type typeItem, string strItemsPropertyName, landevo.sforce.webapps.Customer User, string strItemName, SettingsItem itemNew)
        {
            landevo.platform.eError err = new landevo.platform.eError();
            landevo.sforce.webapps.Subscription subscription = Business.GetSubscriptionByID(strID);
            Settings settings = (Settings)Business.GetSettings(subscription, typeSettings);

            if (settings != null)
            {
                System.Reflection.PropertyInfo Items = typeSettings.GetProperty(strItemsPropertyName);
                SettingsItem[] itemList = (SettingsItem[])Items.GetValue(settings, null);

                // The duplicate check runs only when the name changes. Updating Alpha to ALPHA
                // succeeds, while renaming Alpha to an existing Beta returns Duplicate.
                if (string.Compare(strItemName, itemNew.Name, true) != 0)
                {
                    foreach (SettingsItem item in itemList)
                    {
                        if (string.Compare(item.Name, itemNew.Name, true) == 0)
                        {
                            err.ErrorCode = landevo.platform.ErrorCode.Duplicate;
                            err.ErrorMessage = Resources.QuoteStrings.ItemAlreadyExists;
                            return err;
                        }
                    }
                }

                for (int i = 0; i < itemList.Length; i++)
                {
                    SettingsItem item = itemList[i];
                    if (string.Compare(strItemName, item.Name, true) == 0)
                    {
                        // The slot is replaced inside the array read from the loaded settings, so
                        // the save follows with no SetValue call.
                        itemList[i] = itemNew;
                        return Settings.SaveSettings(subscription, settings, User);
                    }
                }

                err.ErrorCode = landevo.platform.ErrorCode.Warning;
                err.ErrorMessage = Resources.QuoteStrings.ItemDoesNotExist;
                return err;
            }
            else
            {
                // Update and delete report NoSettingsFound instead of creating settings.
                err.ErrorCode = landevo.platform.ErrorCode.Warning;
                err.ErrorMessage = Resources.QuoteStrings.NoSettingsFound;
                return err;
            }
        }
        public static landevo.platform.eError DeleteItem(string strID, Type typeSettings, Type typeItem, string strItemsPropertyName, landevo.sforce.webapps.Customer User, string strItemName)
        {
            landevo.platform.eError err = new landevo.platform.eError();
            landevo.sforce.webapps.Subscription subscription = Business.GetSubscriptionByID(strID);
            Settings settings = (Settings)Business.GetSettings(subscription, typeSettings);

            if (settings != null)
            {
                System.Reflection.PropertyInfo Items = typeSettings.GetProperty(strItemsPropertyName);
                SettingsItem[] itemList = (SettingsItem[])Items.GetValue(settings, null);

                bool flag = false;

                foreach (SettingsItem item in itemList)
                {
                    if (string.Compare(strItemName, item.Name, true) == 0) flag = true;
                }

                if (flag)
                {
                    // Builds an array one shorter, of element type typeItem, and copies every item
                    // except the named one. Deleting b from a, b, c leaves a, c, which is then
                    // saved.
                    SettingsItem[] itemsNew = (SettingsItem[])Array.CreateInstance(typeItem, itemList.Length - 1);
                    int i = 0;
                    foreach (SettingsItem item in itemList)
                    {
                        if (string.Compare(strItemName, item.Name, true) != 0) itemsNew[i++] = item;
                    }
                    Items.SetValue(settings, itemsNew, null);
                    return Settings.SaveSettings(subscription, settings, User);
                }
                else
                {
                    err.ErrorCode = landevo.platform.ErrorCode.Warning;
                    err.ErrorMessage = Resources.QuoteStrings.ItemDoesNotExist;
                    return err;
                }
            }
            else
            {
                err.ErrorCode = landevo.platform.ErrorCode.Warning;
                err.ErrorMessage = Resources.QuoteStrings.NoSettingsFound;
                return err;
            }
        }
    }
}
