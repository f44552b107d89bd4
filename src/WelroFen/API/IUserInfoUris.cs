/*
 * Adds URIs for the users and preferences endpoints to the base API contract.
 */
using System;

namespace WelroFen.API {

    public interface IUserInfoUris:IDexApi {

        Uri Users { get; }
        Uri Prefs { get; }

    }
}
