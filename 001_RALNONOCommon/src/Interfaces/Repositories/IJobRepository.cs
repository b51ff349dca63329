/*
 * Persisted job storage: deletes old jobs by minutes and site name, lists a job's dependencies and
 * updates a job.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IJobRepository : IRepository<PersistedJob> {
        void DeleteOldJobs(int numberOfMinutes, string siteName);
        IEnumerable<Guid> GetDepends(Guid jobGuid);
        void UpdateJob(Job job);
    }
}
