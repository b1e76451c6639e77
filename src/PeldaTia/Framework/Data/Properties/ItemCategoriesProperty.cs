/*
 * A serializable class with no fields, so it carries no data when saved.
 */
using System;

namespace PeldaTia.Framework.Data.Properties
{
    [Serializable]
    public class ItemCategoriesProperty
    {
    }
}
