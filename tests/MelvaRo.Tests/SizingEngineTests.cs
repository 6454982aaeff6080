namespace MelvaRo.Tests
{
}
