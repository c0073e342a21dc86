/*
 * An empty serializable class with no members.
 */
using System;

namespace EvroLia
{
    [Serializable]
    public class Слова
    {
    }
}
