/*
 * Wraps result and message strings, filter values and a typed payload that starts as default(T).
 */
using System;
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class JsonResponse<T>
    {
        public string Result = string.Empty;
        public string Message = string.Empty;
        public Dictionary<string, object> SelectFilters = new Dictionary<string, object>();
        public T Object = default(T);
    }
}
