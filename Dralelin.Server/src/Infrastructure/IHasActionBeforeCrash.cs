/*
 * Lets a type receive the exception of a crash through OnCrash.
 */
using System;

namespace Dralelin.Infrastructure;

public interface IHasActionBeforeCrash
{
    void OnCrash(Exception e);
}
