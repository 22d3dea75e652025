/*
 * Holds the fixed application identifier the email facade sets as its own.
 */
using System;

namespace Tekla.Messaging.Email
{
    public static class EmailConstants
    {
        public static Guid EmailApplicationId = new Guid("A9C8FCBA-1CC3-4489-ADEE-4089BE2B8922");
    }
}
