using System.Data.Entity.Migrations;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class JobRepository : RepositoryBase<PersistedJob>, IJobRepository
    {

        /// <summary>Deletes the stored jobs older than the given number of minutes.</summary>
        public void DeleteOldJobs(int numberOfMinutes, string siteName)
        {
            var limit = DateTime.Now.AddMinutes(-numberOfMinutes);
            Context.Database.ExecuteSqlCommand("DELETE FROM [PersistedJobs] WHERE [StartTime] < {0}", limit);
        }

        /// <summary>The stored jobs that wait for the given job.</summary>
        public IEnumerable<Guid> GetDepends(Guid jobGuid)
        {
            return Set.Where(p => p.DependsOn == jobGuid).Select(p => p.UID).ToList();
        }

        /// <summary>Writes the job's current status and data into its stored row.</summary>
        public void UpdateJob(Job job)
        {
            var persisted = Set.FirstOrDefault(p => p.UID == job.JobUID);
            if (persisted == null)
            {
                return;
            }

            persisted.Status = (int)job.Status;
            persisted.Data = job.Serialize();
            Context.SaveChanges();
        }
    }
}
