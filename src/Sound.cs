/// <summary>
/// Names the sound effects; each name also forms its clip path under Sounds/.
/// </summary>
public enum Sound {
    click,
    book_flip
}
