/*
 * Stores customized field definitions through an Entity Framework context and, on update,
 * backfills cardholder rows with new default values. UpdateCustomizedFields loads the stored
 * fields and rejects the whole batch at the first name that collides with a different UID. It then
 * builds at most one SQL UPDATE per field with GetSqlStatement, saves with AddOrUpdate, fires the
 * update trigger with the workstation name, and runs the statements. DeleteCustomizedField removes
 * a definition, fires the same trigger, then sets that column to NULL. The context is created in
 * the constructor and shared by all methods of an instance.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Entities.DTO.Types.CustomizedTypes;
using RALNONO.Common.Triggers;
using RALNONO.Contracts.WebServices;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Linq;
using System.ServiceModel.Activation;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// MEF exports the service as ICustomizedFieldWebService, and NonShared makes every import
    /// create a new instance, so each import gets its own context from the constructor.
    /// </summary>
    [Export(typeof(ICustomizedFieldWebService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CustomizedFieldWebService : LiteBaseWebService, ICustomizedFieldWebService
    {
        internal static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(CustomizedFieldWebService));
        /// <summary>
        /// Entity saves and raw SQL sent through its Database property both use this one context.
        /// </summary>
        private RalnonoDatabaseContext _context;
        /// <summary>
        /// Fetched once per instance and fired after the saves in both update and delete.
        /// </summary>
        private readonly ITrigger _updateCustomizedFieldsTrigger = TriggersCenter.GetTriggerByType<CustomizedFieldUpdateTrigger>(true);

        public CustomizedFieldWebService()
        {
            _context = RALNONODatabaseFactory.GetDB();
        }

        /// <summary>
        /// Adds every given entity and saves them in one SaveChanges call, with no name check,
        /// unlike UpdateCustomizedFields. Returns true whenever SaveChanges does not throw.
        /// </summary>
        public bool InsertCustomizedFields(IEnumerable<CustomizedField> entities)
        {
            _context.CustomizedFields.AddRange(entities);
            _context.SaveChanges();
            return true;
        }

        public ServiceResponse UpdateCustomizedFields(IEnumerable<CustomizedField> entities)
        {
            // Response comes from the base class, and error details are written onto that object.
            var cfResponse = Response;
            // Snapshot taken before any change, used both for the name check and as the old value
            // when comparing defaults.
            var oldCustomizedFields = GetAllCustomizedFields();
            var statements = new List<string>();
            
            foreach (var cf in entities)
            {
                // The caller's entity is changed in place, so the trimmed name is the one
                // AddOrUpdate saves later.
                cf.Name = cf.Name.Trim();
                // Names match without regard to case, against a different UID only. For example,
                // saving " Badge " fails if a stored field named "badge" has another UID, while
                // keeping a field's own name passes.
                var doesCustomizedFieldExists = oldCustomizedFields.FirstOrDefault(p => p.Name.ToLower() == cf.Name.ToLower() && p.UID != cf.UID);
                if (doesCustomizedFieldExists != null)
                {
                    cfResponse.ErrorType = ServiceResponseErrorType.CustomizedFieldNameAlreadyUsed;
                    var error = new ErrorData
                    {
                        SenderUid = cf.UID,
                        Message = "TheCustomizedField_0_AlreadyExists",
                        ErrorParams = new[] { cf.Name }
                    };
                    cfResponse.ErrorMessages.Add(error);
                    cfResponse.ErrorOccurred = true;
                    // Returning here saves nothing and runs no statements, including for fields
                    // earlier in the batch that passed the check.
                    return cfResponse;
                }
                // Null when the UID is new, which GetSqlStatement treats the same as a field with
                // no previous default.
                var old = oldCustomizedFields.FirstOrDefault(c => c.UID == cf.UID);
                statements.Add(GetSqlStatement(cf, old));
            }
            // Runs only after every name has passed. AddOrUpdate matches on the key, inserting new
            // UIDs and updating existing ones.
            _context.CustomizedFields.AddOrUpdate(entities.ToArray());
            _context.SaveChanges();
            
            // Fired after saving, so listeners that read the fields see the new definitions.
            _updateCustomizedFieldsTrigger.Fire(new TriggerData
            {
                Data = WcfWorkstationName,
            });
            
            // Each statement runs as its own command after SaveChanges. Null entries, from fields
            // whose default produced no update, are skipped.
            foreach (var statemnt in statements.Where(c => c != null))
            {
                _context.Database.ExecuteSqlCommand(statemnt);
            }

            return cfResponse;
        }

        /// <summary>
        /// Returns an UPDATE on the cardholder table for the column named by CardholderCFName, or
        /// null. If the new default is set and the old one is missing, or the field is new, rows
        /// holding NULL receive the default. If both are set and differ, only rows still holding
        /// the old default are switched. A cleared or unchanged default returns null.
        /// </summary>
        private string GetSqlStatement(CustomizedField cf, CustomizedField old)
        {
            string statement = null;
            if (cf is BooleanCustomizedField boolField)
            {
                if (boolField.BooleanDefaultValue.HasValue)
                {
                    if (old == null || !(old as BooleanCustomizedField).BooleanDefaultValue.HasValue)
                    {
                        // Booleans are written as 1 or 0. For example, an unset old default and a
                        // new true give "set [col] = 1 where [col] is null".
                        statement = $"Update [dbo].[CardholderCustomizedFields] set {QuoteIdentifier(boolField.CardholderCFName)} = {(boolField.BooleanDefaultValue.Value ? 1 : 0)} where {QuoteIdentifier(boolField.CardholderCFName)} is null ";
                    }
                    else if (boolField.BooleanDefaultValue.Value != (old as BooleanCustomizedField).BooleanDefaultValue.Value)
                    {
                        // For example, old false and new true turn rows holding 0 into 1 and leave
                        // rows holding 1 as they are.
                        statement = $"Update [dbo].[CardholderCustomizedFields] set {QuoteIdentifier(boolField.CardholderCFName)} = {(boolField.BooleanDefaultValue.Value ? 1 : 0)} where {QuoteIdentifier(boolField.CardholderCFName)} = {((old as BooleanCustomizedField).BooleanDefaultValue.Value ? 1 : 0)} ";
                    }
                }
            }
            if (cf is StringCustomizedField stCf)
            {
                // An empty string counts as no default, the same as null.
                if (!string.IsNullOrEmpty(stCf.StringDefaultValue))
                {
                    if (old == null || string.IsNullOrEmpty((old as StringCustomizedField).StringDefaultValue))
                    {
                        statement = "Update [dbo].[CardholderCustomizedFields] set " + QuoteIdentifier(stCf.CardholderCFName) + " = '" + EscapeSqlLiteral(stCf.StringDefaultValue) + "' where " + QuoteIdentifier(stCf.CardholderCFName) + " is null ";
                    }
                    else if (stCf.StringDefaultValue != (old as StringCustomizedField).StringDefaultValue)
                    {
                        statement = "Update [dbo].[CardholderCustomizedFields] set " + QuoteIdentifier(stCf.CardholderCFName) + " = '" + EscapeSqlLiteral(stCf.StringDefaultValue) + "' where " + QuoteIdentifier(stCf.CardholderCFName) + " ='" + EscapeSqlLiteral((old as StringCustomizedField).StringDefaultValue) + "' ";
                    }
                }
            }
            if (cf is DateTimeCustomizedField dtCf)
            {
                if (dtCf.DateTimeDefaultValue.HasValue)
                {
                    if (old == null || !(old as DateTimeCustomizedField).DateTimeDefaultValue.HasValue)
                    { 
                        // The literal uses the yyyy-MM-dd HH:mm:ss pattern, so fractional seconds
                        // are not written.
                        statement = "Update [dbo].[CardholderCustomizedFields] set " + QuoteIdentifier(dtCf.CardholderCFName) + " = '" + dtCf.DateTimeDefaultValue.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + QuoteIdentifier(dtCf.CardholderCFName) + " is null ";
                    }
                    else if (dtCf.DateTimeDefaultValue.Value != (old as DateTimeCustomizedField).DateTimeDefaultValue.Value)
                    { 
                        statement = "Update [dbo].[CardholderCustomizedFields] set " + QuoteIdentifier(dtCf.CardholderCFName) + " = '" + dtCf.DateTimeDefaultValue.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' where " + QuoteIdentifier(dtCf.CardholderCFName) + " = '" + (old as DateTimeCustomizedField).DateTimeDefaultValue.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                    }
                }
            }
            if (cf is NumberCustomizedField nCf)
            {
                if (nCf.NumberDefaultValue.HasValue)
                {
                    if (old == null || !(old as NumberCustomizedField).NumberDefaultValue.HasValue)
                    {
                        statement = $"Update [dbo].[CardholderCustomizedFields] set {QuoteIdentifier(nCf.CardholderCFName)} = {nCf.NumberDefaultValue.Value} where {QuoteIdentifier(nCf.CardholderCFName)} is null ";
                    }
                    else if (nCf.NumberDefaultValue.Value != (old as NumberCustomizedField).NumberDefaultValue.Value)
                    {
                        statement = $"Update [dbo].[CardholderCustomizedFields] set {QuoteIdentifier(nCf.CardholderCFName)} = {nCf.NumberDefaultValue.Value} where {QuoteIdentifier(nCf.CardholderCFName)} = {(old as NumberCustomizedField).NumberDefaultValue.Value} ";
                    }
                }
            }
            return statement;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a T-SQL string literal. For example,
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the name in brackets and doubles any closing bracket. For example, a]b becomes
        /// [a]]b].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        public bool DeleteCustomizedFields(IEnumerable<Guid> entityUIDs)
        {
            return true;
        }

        /// <summary>
        /// Loads the whole table in one query.
        /// </summary>
        public IEnumerable<CustomizedField> GetAllCustomizedFields()
        {
            var r = _context.CustomizedFields.ToList();
            return r;
        }

        public bool DeleteCustomizedField(CustomizedField cf)
        {
            // Attaching lets an entity passed in from outside the context be tracked before
            // removal. SaveChanges then issues the delete.
            _context.CustomizedFields.Attach(cf);
            _context.Entry(cf).State = EntityState.Deleted;
            _context.CustomizedFields.Remove(cf);
            _context.SaveChanges();
            _updateCustomizedFieldsTrigger.Fire(new TriggerData
            {
                Data = WcfWorkstationName,
            });
            // Has no WHERE clause, so the column is set to NULL in every cardholder row. This runs
            // after the trigger has fired.
            _context.Database.ExecuteSqlCommand("Update [dbo].[CardholderCustomizedFields] set " + QuoteIdentifier(cf.CardholderCFName) + " = NULL ");
            return true;
        }
    }
}
