/*
 * Accepts the actor list and always returns true without acting on it.
 */
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
    internal class kali_show
    {
        public static bool Do(List<XActor> actors)
        {
            return true;
        }
    }
}
