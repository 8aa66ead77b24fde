using Xunit;

public class Placeholder { [Fact] public void Builds() { Assert.True(true); } }
