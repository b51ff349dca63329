/*
 * Builds the model of each listed Entity Framework context without a database. It registers the
 * entity type of each public DbSet<> property and runs the context's own OnModelCreating on an
 * instance made without its constructor. It then builds and compiles the model for the SqlClient
 * provider with manifest token "2008", so a mapping the provider cannot take throws here.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Journal.Dal;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class ContextModelTests
    {
        [Theory]
        [InlineData(typeof(RALNONODataEntities))]
        [InlineData(typeof(RalnonoDatabaseContext))]
        [InlineData(typeof(Journal8Db))]
        [InlineData(typeof(JournalEntities))]
        public void Each_context_builds_its_SQL_Server_model_without_a_database(Type contextType)
        {
            // As the context builds its model: its DbSet properties' entity types, then its OnModelCreating.
            var builder = new DbModelBuilder();
            // Only properties typed exactly DbSet<T> match. A property declared as IDbSet<T> or as
            // a subclass of DbSet<T> fails the generic-definition test and its entity is not
            // registered.
            foreach (var set in contextType.GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
            {
                builder.RegisterEntityType(set.PropertyType.GetGenericArguments()[0]);
            }

            // GetUninitializedObject skips every constructor, so no connection string is read. The
            // MethodInfo comes from DbContext, but Invoke dispatches virtually, so the context's
            // override receives the builder.
            typeof(DbContext).GetMethod("OnModelCreating", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(FormatterServices.GetUninitializedObject(contextType), new object[] { builder });

            // Compile is where an invalid mapping surfaces as an exception, which fails the test.
            builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008")).Compile();
        }
    }
}
