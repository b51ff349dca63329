/*
 * Checks whether a controller already holds a weekly program and each of its daily programs, and
 * is exported through MEF as the IControllerValidator. For every item it records a
 * ValidationResult whose Results flags say whether the item is present and deployed. With tryAdd
 * set, it asks the controller to add missing items, then inserts clones of the controller's newly
 * Added link rows through the matching repository. Failures set Fail plus a category flag on the
 * overall Result; the Success flag and Success = true are set only when no Fail flag remains at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.CollectiveService.Contract.Entities;
using RALNONO.Common.Services.Contracts;
using System.ComponentModel.Composition;
using RALNONO.Common.CollectiveService.Contract.Communication;
using log4net;

namespace RALNONO.Common.Entities
{
    [Export(typeof(IControllerValidator))]
    public class ControllersValidator : IControllerValidator
    {
        internal static ILog _logger = log4net.LogManager.GetLogger(typeof(ControllersValidator));


        #region IControllerValidator Members

        public WeeklyProgramValidationResult ValidateWeeklyProgram(WeeklyProgram weeklyProgram, Controller controller, bool isEventWeeklyProgram, bool tryAdd = false)
        {

            WeeklyProgramValidationResult retVal = new WeeklyProgramValidationResult
                                                {
                                                    Controller = controller,
                                                    WeeklyProgram = new ValidationResult<WeeklyProgram> { Entity = weeklyProgram}
                                                };
            bool dailyProgramError = false;

            // Each daily program ends in one of four outcomes: missing and not added (Fail,
            // NotInControllerMemory), missing with a failed add (Fail, OutOfMemory), added now
            // (Success, AddedToController, NotDeploy), or already present with NotDeploy or
            // AddedToController depending on deployment. A failure sets dailyProgramError, but the
            // loop and the weekly check still run.
            foreach (DailyProgram dp in weeklyProgram.DailyPrograms)
            {
                var isDailyProgramExist = controller.IsDailyProgramExist(dp);
                if (!isDailyProgramExist)
                {
                    if (tryAdd)
                    {
                        var isDailyProgramAdded = controller.TryAddDailyProgram(dp);
                        if (!isDailyProgramAdded)
                        {
                            _logger.WarnFormat("*** DAILY PROGRAM OUT OF MEMORY [{0}]", dp.Name);
                            dailyProgramError = true;
                            retVal.DailyPrograms.Add(new ValidationResult<DailyProgram>(dp, Results.Fail | Results.OutOfMemory));
                        }
                        else
                        {
                            var newDPs = new List<Controllers_DailyPrograms>();
                            // Every Added link row on the controller is taken, not only the one
                            // for dp. Marking the original Unchanged before cloning keeps the next
                            // daily program's pass from picking it up again; the Added clones are
                            // what the repository inserts.
                            foreach (Controllers_DailyPrograms cdp in controller.Controllers_DailyPrograms.Where(c => c.ChangeTracker.State == ObjectState.Added))
                            {
                                cdp.MarkAsUnchanged();
                                var clone = (Controllers_DailyPrograms)cdp.Clone();
                                clone.MarkAsAdded();
                                newDPs.Add(clone);
                            }
                            controller.Controller_DailyProgramRepository.InsertAll(newDPs, false);

                            _logger.Debug("*** DAILY PROGRAM: Results.AddedToController |Results.NotDeploy");

                            retVal.DailyPrograms.Add(new ValidationResult<DailyProgram>(dp, Results.Success | Results.AddedToController | Results.NotDeploy));
                        }
                    }
                    else
                    {
                        retVal.DailyPrograms.Add(new ValidationResult<DailyProgram>(dp, Results.Fail | Results.NotInControllerMemory));
                        dailyProgramError = true; 

                    }
                }
                else
                {
                    var isTableDeployed = controller.IsDailyProgramDeploy(dp);
                    if (!isTableDeployed)
                    {
                        retVal.DailyPrograms.Add(new ValidationResult<DailyProgram>(dp,  Results.Success | Results.NotDeploy));
                    }
                    else
                    {
                        retVal.DailyPrograms.Add(new ValidationResult<DailyProgram>(dp, Results.Success | Results.AddedToController));
                    }
                }
            }

            //set dailyprogram error result
            if (dailyProgramError)
            {
                _logger.Info("*** DP: dailyProgramError");
                // Or-ing keeps any flags already in Result rather than replacing them.
                retVal.Result = retVal.Result | Results.Fail | Results.DailyProgramFail;
                retVal.Success = false;
            }

            //check weekly program
            var wpExist = controller.IsWeeklyProgramExist(weeklyProgram, isEventWeeklyProgram);
            // A missing weekly program fails on its own unless tryAdd is set, whatever the daily
            // program outcome was; AddWeeklyProgram then records its own success or failure.
            if (!wpExist)
            {
                if (tryAdd)
                {
                    AddWeeklyProgram(weeklyProgram, controller, isEventWeeklyProgram, retVal);
                }
                else
                {
                    retVal.Result = retVal.Result | Results.WeeklyProgramFail | Results.Fail;
                    retVal.Success = false;
                }
            }
            else
            {
                // For an existing weekly program only its own Results flags change; the overall
                // Result is not touched here.
                var awpDeployed = controller.IsWeeklyProgramDeploy(weeklyProgram, isEventWeeklyProgram);
                if (!awpDeployed)
                {
                    retVal.WeeklyProgram.Results |= Results.NotDeploy;
                }
                else
                {
                    retVal.WeeklyProgram.Results |= Results.AddedToController;
                }
            }

            // Example: every daily program present and deployed, and the weekly program present
            // but not deployed, gives a Result holding Success, Success true, and
            // WeeklyProgram.Results holding NotDeploy.
            if (!retVal.Result.HasFlag(Results.Fail))
            {
                retVal.Result = retVal.Result | Results.Success;
                retVal.Success = true;
            }

            return retVal;
        }

        private void AddWeeklyProgram(WeeklyProgram weeklyProgram,
            Controller controller, bool isEventWeeklyProgram, WeeklyProgramValidationResult res)
        {

            // isEventWeeklyProgram chooses between the event and the access link collections and
            // repositories; both branches insert Added clones and mark the originals Unchanged.
            var wpAdded = controller.TryAddWeeklyProgram(weeklyProgram, isEventWeeklyProgram);
            if (wpAdded)
            {
                res.WeeklyProgram.Results |= Results.AddedToController | Results.NotDeploy;

                if (isEventWeeklyProgram)
                {
                    List<Controllers_EventWeeklyPrograms> newEwps = new List<Controllers_EventWeeklyPrograms>();
                    foreach (Controllers_EventWeeklyPrograms ewp in controller.Controllers_EventWeeklyPrograms.Where(c => c.ChangeTracker.State == ObjectState.Added))
                    {
                        ewp.MarkAsUnchanged();
                        var clone = (Controllers_EventWeeklyPrograms)ewp.Clone();
                        clone.MarkAsAdded();
                        newEwps.Add(clone);
                    }
                    controller.Controller_EventWeeklyProgramRepository.InsertAll(newEwps, false);

                }
                else
                {
                    List<Controllers_AccessWeeklyPrograms> accessWeeklyPrograms = new List<Controllers_AccessWeeklyPrograms>();

                    foreach (Controllers_AccessWeeklyPrograms awp in controller.Controllers_AccessWeeklyPrograms.Where(c => c.ChangeTracker.State == ObjectState.Added))
                    {
                        var clone = (Controllers_AccessWeeklyPrograms)awp.Clone();
                        clone.MarkAsAdded();
                        accessWeeklyPrograms.Add(clone);
                        awp.MarkAsUnchanged();

                    }
                    try
                    {
                        controller.Controller_AccessWeeklyProgramRepository.InsertAll(accessWeeklyPrograms, false);
                    }
                    catch (Exception generalException)
                    {
                        _logger.Info("------problem inserting AWP:", generalException);
                        // On any insert failure, the rows already stored are looked up and only
                        // the rest are inserted again. A row counts as stored when its
                        // ControllerUID and its WeeklyProgramUID each appear among the found rows,
                        // not necessarily in the same row. Example: new (C1, W1) and (C1, W2) with
                        // only (C1, W1) stored gives shared (C1, W1) and inserts (C1, W2).
                        var alreadyInside = controller.Controller_AccessWeeklyProgramRepository
                            .Query(p => accessWeeklyPrograms.Select(q => q.ControllerUID).Contains(p.ControllerUID) &&
                                        accessWeeklyPrograms.Select(r => r.WeeklyProgramUID)
                                            .Contains(p.WeeklyProgramUID)).ToList();
                        var shared =
                            accessWeeklyPrograms.Where(
                                p =>
                                    alreadyInside.Select(q => q.ControllerUID).Contains(p.ControllerUID) &&
                                    alreadyInside.Select(r => r.WeeklyProgramUID).Contains(p.WeeklyProgramUID)).ToList();
                        var difference = accessWeeklyPrograms.Except(shared).ToList();


                        if (difference.Any())
                        {
                            // An exception from this second insert is not caught here and reaches
                            // the caller.
                            controller.Controller_AccessWeeklyProgramRepository.InsertAll(difference, false);
                        }



                    }



                }
            }
            else
            {
                // The weekly program's own flags get OutOfMemory while the overall Result gets
                // WeeklyProgramFail; Success stays false because the final check finds Fail.
                res.WeeklyProgram.Results |= Results.Fail | Results.OutOfMemory;
                res.Result |= Results.Fail | Results.WeeklyProgramFail;
            }
        }



        #endregion
    }
}
