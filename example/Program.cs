/*
 * Prints the bool returned by IsNet7RuntimeInstalled to the console as True or False.
 */
using System;
using Melranex.Setup.Net7Runtime;

Console.WriteLine(Net7RuntimeInstallation.IsNet7RuntimeInstalled());
