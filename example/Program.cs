/*
 * Runs the Administration component once against a chosen data folder, much as a caller would. It
 * builds one set of credentials, uses them for both the component and a DB session, and closes the
 * session in a finally block. On that session it makes sure department number 100, two departments
 * and two locations exist, creating each only when the lookup or duplicate check reports it
 * missing. It then prints every department with its number and every location, and finally prints
 * the result of one duplicate check made with different letter case.
 */
using System;
using System.IO;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration.Example
{
    /// <summary>
    /// Uses the Administration component the way a caller does: points BRARIVAN_HOME at a folder
    /// (the first argument, or a new temporary one), gets the component from the factory, stores
    /// departments and locations that are not there yet and prints what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // When no argument is given, the folder name ends in a GUID formatted with "N", which
            // is 32 hex digits without hyphens, so each run gets a fresh name. Nothing here
            // creates the folder.
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "brarivan-example-" + Guid.NewGuid().ToString("N"));
            // Sets the variable for this process only, before the component is created on the next
            // lines.
            Environment.SetEnvironmentVariable("BRARIVAN_HOME", folder);
            Console.WriteLine("BRARIVAN_HOME: {0}", folder);

            SecurityCredentials credentials = new SecurityCredentials("admin");
            // The using block calls Dispose on the component even when an exception escapes. The
            // session is closed first, because its finally block sits inside this block.
            using (Administration admin = AdministrationFactory.GetInstance(credentials))
            {
                // The session is opened outside the try, so the finally block runs only once a
                // session exists to close.
                DBSession session = DBSession.OpenNew(credentials);
                try
                {
                    // Connect returns something disposable, and the using statement releases it
                    // before the session is closed in the finally block.
                    using (session.Connect())
                    {
                        // The string argument binds to the string overload of GetDepartmentNumber,
                        // not to the overload that takes an object id.
                        DepartmentNumber number = admin.GetDepartmentNumber(session, "100");
                        if (number == null)
                        {
                            number = new DepartmentNumber();
                            number.Number = "100";
                            // The object that Create returns is not kept. The departments below
                            // read number.Id from this same instance.
                            admin.CreateDepartmentNumber(session, number);
                        }
                        foreach (string name in new string[] { "Sales", "Support" })
                        {
                            // Passes 0 as the id, because the record being checked has not been
                            // stored yet.
                            if (!admin.IsDuplicateDepartment(name, 0))
                            {
                                Department department = new Department();
                                department.Name = name;
                                department.DepartmentNumberId = number.Id;
                                admin.CreateDepartment(session, department);
                            }
                        }
                        foreach (string name in new string[] { "Head office", "Warehouse" })
                        {
                            if (!admin.IsDuplicateLocation(name, 0))
                            {
                                Location location = new Location();
                                location.Name = name;
                                admin.CreateLocation(session, location);
                            }
                        }

                        // Uses the session overload; a second overload takes SecurityCredentials
                        // instead.
                        foreach (DepartmentInfo info in admin.GetAllDepartmentInfos(session))
                        {
                            Console.WriteLine("Department {0}: {1}, number {2}", info.Id, info.Name, admin.GetDepartmentNumber(session, info).Number);
                        }
                        foreach (LocationInfo info in admin.GetAllLocationInfos(session))
                        {
                            Console.WriteLine("Location {0}: {1}", info.Id, info.Name);
                        }
                        // Checks the lower-case name "warehouse" against the stored "Warehouse"
                        // and prints whatever the check reports.
                        Console.WriteLine("Is \"warehouse\" a duplicate location name? {0}", admin.IsDuplicateLocation("warehouse", 0));
                    }
                }
                finally
                {
                    session.Close();
                }
            }
        }
    }
}
