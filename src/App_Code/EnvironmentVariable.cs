/*
 * The month (1–12) and year of the server's local clock, read again on each access.
 */
using System;

namespace PROJETO
{
    public static class EnvironmentVariable
    {
        public static int ActualMonth
        {
            get { return DateTime.Now.Month; }
        }

        public static int ActualYear
        {
            get { return DateTime.Now.Year; }
        }
    }
}
