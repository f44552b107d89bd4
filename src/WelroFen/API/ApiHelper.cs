/*
 * Builds endpoint strings by filling {0}-style placeholders with arguments. With no arguments the
 * template is returned untouched, so String.Format never sees it.
 */
using System;
using WelroFen.Serialize;
using Windows.Web.Http;
using Windows.Web.Http.Headers;
using Windows.Web.Http.Filters;

namespace WelroFen.API
{
    internal static class ApiHelper
    {
        public static String MakeEndpoint(String endpoint,params String[] args)
        {
            if (args.Length== 0)
                return endpoint;
            else
                return String.Format(endpoint, args);
        }
    }
}
