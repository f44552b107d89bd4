/*
 * Adds the IMS endpoint URI to the base API contract.
 */
using System;

namespace WelroFen.API {
    public interface IImsUris : IDexApi {
        Uri IMS { get; }
    }
}
