/*
 * Sets up AutoMapper's static mapper once, so Configure must run before any mapping call.
 * Cardholder and its personal-detail and customized-field children map onto their own types, and
 * the children skip their Cardholder back-reference. A loose string-to-object dictionary maps onto
 * an existing Cardholder by matching keys to public property names without regard to case, using a
 * property list cached when the class is first used. The "cards" key is handled on its own and
 * rebuilds the Cards collection.
 */
using AutoMapper;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALNONO.Common.Data.Services
{
    public class AutoMapperConfigurator
    {
        private static ILog _logger = LogManager.GetLogger(typeof(AutoMapperConfigurator));
        /// <summary>
        /// Keyed by full type name; filled once in the static constructor and only read afterwards.
        /// </summary>
        private static Dictionary<string, PropertyInfo[]> _typeInfo = new Dictionary<string, PropertyInfo[]>();
        private static string CardholdersKey = typeof(RALNONO.Common.Entities.Cardholder).FullName;

        static AutoMapperConfigurator()
        {
            var cardholderProps = typeof(RALNONO.Common.Entities.Cardholder).GetProperties(BindingFlags.Instance | BindingFlags.Public);
            _typeInfo.Add(CardholdersKey, cardholderProps);
        }

        public static void Configure()
        {
            Mapper.Initialize(cfg =>
            {
                cfg.AllowNullDestinationValues = true;
                cfg.AllowNullCollections = true;

                cfg.CreateMap<RALNONO.Common.Entities.Cardholder, RALNONO.Common.Entities.Cardholder>();
                cfg.CreateMap<RALNONO.Common.Entities.CardholderPersonalDetail, RALNONO.Common.Entities.CardholderPersonalDetail>()
                    .ForMember(s => s.Cardholder, a => a.Ignore());
                cfg.CreateMap<RALNONO.Common.Entities.CardholderCustomizedField, RALNONO.Common.Entities.CardholderCustomizedField>()
                    .ForMember(s => s.Cardholder, a => a.Ignore());

                cfg.CreateMap<Dictionary<string, object>, RALNONO.Common.Entities.Cardholder>()
                    .ConvertUsing((s, d) =>
                    {
                        // ConvertUsing writes into the destination passed in, so res and d are the
                        // same object and no new Cardholder is made.
                        var res = d;
                        var specialCase = new string[] { "cards" };

                        // This match is case-sensitive, so only the exact key "cards" is held back
                        // from the reflection copy below.
                        foreach (var item in s.Where(k => !specialCase.Contains(k.Key)))
                        {
                            // A key such as "firstname" matches the property FirstName; keys with
                            // no matching property are dropped silently. SetValue throws if the
                            // value's type does not fit the property.
                            var property = _typeInfo[CardholdersKey].FirstOrDefault(b => String.Compare(item.Key, b.Name, StringComparison.OrdinalIgnoreCase) == 0);
                            if (property != null)
                            {
                                property.SetValue(res, item.Value);
                            }
                        }

                        var cards = s.ContainsKey("cards") ? s["cards"] : null;
                        // A missing or null "cards" entry leaves the existing Cards untouched,
                        // while a present list replaces them all.
                        if (cards != null)
                        {
                            d.Cards.Clear();

                            // The entry must be a List<object>, or the cast throws.
                            foreach (var item in (List<object>)cards)
                            {
                                if (item is Dictionary<string, object>)
                                {
                                    var itemCard = item as Dictionary<string, object>;

                                    RALNONO.Common.Entities.Card card;
                                    // A uid keeps the card's identity, and a bad uid throws after
                                    // the properties have been written and Cards cleared.
                                    if (itemCard.ContainsKey("uid"))
                                    {
                                        Guid uid;
                                        if (!Guid.TryParse(itemCard["uid"].ToString(), out uid))
                                        {
                                            throw new InvalidCastException(String.Format("Error parsing uid:[{0}]", itemCard["uid"]));
                                        }
                                        card = new RALNONO.Common.Entities.Card(uid);
                                    }
                                    else
                                    {
                                        card = new RALNONO.Common.Entities.Card();
                                    }
                                    // cardCode is required on every dictionary entry; its value is
                                    // stored as its ToString() text.
                                    if (!itemCard.ContainsKey("cardCode"))
                                    {
                                        throw new ArgumentNullException("cardcode cannot be missing");
                                    }
                                    card.CardCode = itemCard["cardCode"].ToString();

                                    d.Cards.Add(card);
                                }
                                else
                                {
                                    // Entries that are not dictionaries are skipped with a warning
                                    // instead of failing the mapping.
                                    _logger.Warn(String.Format("The input object is not much the expceted form:{0}",item.GetType()));
                                }
                            }
                        }

                        return res;
                    });
            });
        }

    }
}
