/*
 * Turns a bean into a "type,id" string. ConfirmPIndex beans supply confirmPIndex as the id, and
 * other beans use getPIndex. A null bean yields an empty string.
 */
using System;

namespace LanraRel
{
    public static class ExtendIBean
    {
        public static string GetDescriptionEx(this IBean bean)
        {
            if (bean == null) { return string.Empty; }
            int type = bean.Type();
            int id = (bean as Bean.ConfirmPIndex)?.confirmPIndex ?? bean.getPIndex();

            return type + "," + id;
        }
    }
}
