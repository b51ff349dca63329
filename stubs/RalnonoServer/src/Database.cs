// A plain stand-in of the RALNONO server's web services for the Server API's Bridge: the rows that it writes to the API's database (PostgreSQL) for the cardholders and the scheduled entities, and the cardholder it reads back, as the real server does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Npgsql;
using NpgsqlTypes;

namespace RalnonoServer
{
    /// <summary>
    /// Rows from data contracts and back, by name: each column of a table takes the contract's member
    /// of its name, as the DataContractSerializer writes it (the Bridge sends the API's names); a row
    /// is inserted, or updated where its UID is there. Members that name no column are not stored.
    /// </summary>
    public static class Database
    {
        private static readonly XNamespace Entities = Ns.Entities;

        public static string ConnectionString { get; set; }

        /// <summary>Each cardholder's row, its personal details, its customized fields and its cards.</summary>
        public static void WriteCardholders(IEnumerable<Cardholder> cardholders)
        {
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                foreach (var cardholder in cardholders)
                {
                    var entity = Xml(cardholder);
                    var uid = entity.Elements().First(e => e.Name.LocalName == "UID").Value;
                    Write(connection, "Cardholders", entity);
                    Write(connection, "CardholderPersonalDetails", Member(entity, "CardholderPersonalDetail"));
                    Write(connection, "CardholderCustomizedFields", Member(entity, "CardholderCustomizedField"));
                    foreach (var card in Member(entity, "Cards")?.Elements() ?? Enumerable.Empty<XElement>())
                    {
                        // A card of the cardholder's Cards is the cardholder's, as the relation makes it.
                        card.Elements().Where(e => e.Name.LocalName == "CardholderUID").Remove();
                        card.Add(new XElement(Entities + "CardholderUID", uid));
                        Write(connection, "Cards", card);
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>The row of each entity (scheduled MAGs, scheduled additional readers) in the table.</summary>
        public static void WriteEach<T>(string table, IEnumerable<T> entities)
        {
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                foreach (var entity in entities)
                {
                    Write(connection, table, Xml(entity));
                }
                transaction.Commit();
            }
        }

        /// <summary>The cardholder of the rows written, with its personal details, customized fields and cards; null where there is none.</summary>
        public static Cardholder ReadCardholder(Guid uid)
        {
            using (var connection = Open())
            {
                var cardholder = Read(connection, "Cardholders", "UID", uid).FirstOrDefault();
                if (cardholder == null)
                {
                    return null;
                }
                foreach (var details in Read(connection, "CardholderPersonalDetails", "UID", uid))
                {
                    cardholder.Add(Element("CardholderPersonalDetail", details));
                }
                foreach (var fields in Read(connection, "CardholderCustomizedFields", "UID", uid))
                {
                    cardholder.Add(Element("CardholderCustomizedField", fields));
                }
                cardholder.Add(new XElement(Entities + "Cards", Read(connection, "Cards", "CardholderUID", uid).Select(card => Element("Card", card))));
                using (var reader = Element("Cardholder", cardholder).CreateReader())
                {
                    return (Cardholder)new DataContractSerializer(typeof(Cardholder)).ReadObject(reader);
                }
            }
        }

        private static NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        private static XElement Xml(object entity)
        {
            // Written as text first: Mono's XDocument writer takes no base64 (a cardholder's photo).
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text))
            {
                new DataContractSerializer(entity.GetType()).WriteObject(writer, entity);
            }
            return XElement.Parse(text.ToString());
        }

        // The member of that name, unless it is absent or nil.
        private static XElement Member(XElement entity, string name)
        {
            var member = entity.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return member == null || IsNil(member) ? null : member;
        }

        private static bool IsNil(XElement member)
        {
            return member.Attributes().Any(a => a.Name.LocalName == "nil" && a.Value == "true");
        }

        // The table's columns and their types.
        private static Dictionary<string, string> Columns(NpgsqlConnection connection, string table)
        {
            var columns = new Dictionary<string, string>();
            using (var command = new NpgsqlCommand("SELECT column_name, data_type FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = @table", connection))
            {
                command.Parameters.AddWithValue("table", table);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add(reader.GetString(0), reader.GetString(1));
                    }
                }
            }
            return columns;
        }

        private static void Write(NpgsqlConnection connection, string table, XElement entity)
        {
            if (entity == null)
            {
                return;
            }
            var columns = Columns(connection, table);
            var names = new List<string>();
            using (var command = new NpgsqlCommand { Connection = connection })
            {
                foreach (var member in entity.Elements())
                {
                    var name = member.Name.LocalName;
                    if (!columns.ContainsKey(name) || member.HasElements)
                    {
                        continue;
                    }
                    // The text as the serializer wrote it, for the database to read as the column's
                    // type; binary data comes as base64.
                    var parameter = command.Parameters.Add("p" + names.Count, columns[name] == "bytea" ? NpgsqlDbType.Bytea : NpgsqlDbType.Unknown);
                    parameter.Value = IsNil(member) ? DBNull.Value : columns[name] == "bytea" ? (object)Convert.FromBase64String(member.Value) : member.Value;
                    names.Add(name);
                }
                var quoted = names.Select(n => "\"" + n + "\"").ToList();
                command.CommandText = "INSERT INTO \"" + table + "\" (" + string.Join(", ", quoted) + ") VALUES (" +
                    string.Join(", ", names.Select((n, i) => "@p" + i)) + ") ON CONFLICT (\"UID\") DO UPDATE SET " +
                    string.Join(", ", quoted.Select(q => q + " = EXCLUDED." + q));
                command.ExecuteNonQuery();
            }
        }

        // The rows whose key column is the UID, each as its members (nulls left out).
        private static List<List<XElement>> Read(NpgsqlConnection connection, string table, string key, Guid uid)
        {
            var rows = new List<List<XElement>>();
            using (var command = new NpgsqlCommand("SELECT * FROM \"" + table + "\" WHERE \"" + key + "\" = @uid", connection))
            {
                command.Parameters.AddWithValue("uid", uid);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new List<XElement>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (!reader.IsDBNull(i))
                            {
                                row.Add(new XElement(Entities + reader.GetName(i), Text(reader.GetValue(i))));
                            }
                        }
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        // A data contract's element: its members in the serializer's order (ordinal by name).
        private static XElement Element(string name, IEnumerable<XElement> members)
        {
            return new XElement(Entities + name, members.OrderBy(m => m.Name.LocalName, StringComparer.Ordinal));
        }

        private static string Text(object value)
        {
            if (value is byte[] bytes)
            {
                return Convert.ToBase64String(bytes);
            }
            if (value is DateTime dateTime)
            {
                return XmlConvert.ToString(dateTime, XmlDateTimeSerializationMode.RoundtripKind);
            }
            if (value is bool flag)
            {
                return XmlConvert.ToString(flag);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
