/*
 * Returns a reset PIN string for a given serial number and date.
 */
using System;

namespace Dralelin.Infrastructure.PasswordManagement;

public interface IPasswordGenerator
{
    string GetResetPin (string serialNumber, DateTime date);
}
