/*
 * Fetches the signed-in user's account data from the Users base URI using bearer-authenticated
 * GETs: conversion limits, subscriptions, user info and entitlement. Each method builds an HttpGet
 * with the same Accept, x-api-client-id and Authorization headers and deserializes the JSON reply.
 * Unlike the CPDFAPI calls, none of them sets a ResponseFilter.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelroFen.API;
using Services.Utils.Http;

namespace CPDF
{
    static class UserInfoAPI
    {

        public static Task<ConversionLimits> GetConversionLimits(IUserInfoUris baseURIs, string accessToken,
            string apiClientIdHeader,
            CancellationToken cancellationToken)
        {
            return new HttpGet(baseURIs.Users, "users/me/limits/conversions") {
                    Headers =
                    {
                        ["Accept"] = "application/vnd.adobe.dex+json;version=1",
                        ["x-api-client-id"] = apiClientIdHeader,
                        ["Authorization"] = $"Bearer {accessToken}",
                    },
                }.ReadResponseAsJSONAsync<ConversionLimits>(cancellationToken);
        }

        public static Task<IReadOnlyList<SubscriptionPackage>> GetSubscriptions(IUserInfoUris baseURIs, string accessToken,
            string apiClientIdHeader,
            CancellationToken cancellationToken)
        {
            var task = new HttpGet(baseURIs.Users, "/users/me/subscriptions") {
                    Headers =
                    {
                        ["Accept"] = "application/vnd.adobe.dex+json;version=1",
                        ["x-api-client-id"] = apiClientIdHeader,
                        ["Authorization"] = $"Bearer {accessToken}",
                    },
                }.ReadResponseAsJSONAsync<UserSubscriptionResponse>(cancellationToken);

            // Projects the reply to its Subscriptions list. Because it reads t.Result, a failed or
            // cancelled fetch makes the returned task fault with an AggregateException rather than
            // end as cancelled.
            return task.ContinueWith(t => t.Result.Subscriptions);
        }

        public static Task<UserInfo> GetUserInfo(IUserInfoUris baseURIs, string accessToken, string apiClientIdHeader,
            CancellationToken cancellationToken)
        {
            // Besides the headers, this request sets a fields property naming limits/conversions
            // and subscriptions.
            return new HttpGet(baseURIs.Users, "/users/me") {
                    Headers =
                    {
                        ["Accept"] = "application/vnd.adobe.dex+json;version=1",
                        ["x-api-client-id"] = apiClientIdHeader,
                        ["Authorization"] = $"Bearer {accessToken}",
                    },
                Properties =
                {
                    ["fields"] = "limits/conversions,subscriptions",
                },
                }.ReadResponseAsJSONAsync<UserInfo>(cancellationToken);
        }

        public static Task<UserEntitlement> GetUserEntitlement(IUserInfoUris baseURIs, string accessToken,
            string apiClientIdHeader, CancellationToken cancellationToken)
        {
            return new HttpGet(baseURIs.Users, "/users/me/limits/acrobat") {
                    Headers =
                    {
                        ["Accept"] = "application/vnd.adobe.dex+json;version=1",
                        ["x-api-client-id"] = apiClientIdHeader,
                        ["Authorization"] = $"Bearer {accessToken}",
                    },
                }.ReadResponseAsJSONAsync<UserEntitlement>(cancellationToken);
        }
    }
}
