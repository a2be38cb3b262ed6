// Tests that open a GraphicsDevice (SDL, under xvfb-run) fail now and then when two start at once: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
