/*
 * Prints each stat string returned for the profile id given as the first argument.
 */
#:project ../src
#:property PublishAot=false
foreach (var s in Tallaro.ProfileStats.GetStats(int.Parse(args[0]))) Console.WriteLine(s);
