/*
 * Declares a serializable type with no members, so it carries no data.
 */
using System;

namespace AlneDor
{
    [Serializable]
    public class ResourceCatalogueLoadAttributes
    {
    }
}
