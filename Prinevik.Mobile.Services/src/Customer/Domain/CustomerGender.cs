/*
 * Customer gender values pinned to explicit integers, with None as the zero default.
 */
namespace Prinevik.Mobile.Services.Customer.Domain;
public enum CustomerGender
{
	None = 0,
	Male = 1,
	Female = 2,
	Diverse = 3,
	Juridical = 4
}
