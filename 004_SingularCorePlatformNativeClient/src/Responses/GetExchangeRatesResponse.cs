/*
 * Exchange-rate query result: a list of ExchangeRate entries, each giving buy and sell rates for
 * one currency id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetExchangeRatesResponse : CoreClientResponse
    {
        [DataMember(Name = "ExchangeRates")]
        public List<ExchangeRate> ExchangeRates { get; set; }
    }

    /// <summary>
    /// CurrencyId, Buy and Sell are non-nullable and read as 0 when unset; only ModDate can be
    /// null.
    /// </summary>
    public class ExchangeRate
    {
        [DataMember(Name = "CurrencyID")]
        public uint CurrencyId { get; set; }

        [DataMember(Name = "Buy")]
        public double Buy { get; set; }

        [DataMember(Name = "Sell")]
        public double Sell { get; set; }

        [DataMember(Name = "ModDate")]
        public DateTime? ModDate { get; set; }
    }
}
